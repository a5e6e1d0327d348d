/*
 * Maps one client company to a database row keyed by its tax number string, capped at 32
 * characters. The company must belong to one office through the non-nullable BiuroRachunkoweId. It
 * links to its counterparties, uploaded files and external users. Every navigation property is
 * marked JsonIgnore, so serialising a company writes only its scalar properties.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A client company of an accounting office, keyed by its tax number.
    /// </summary>
    public class Firma
    {
        [Key, MaxLength(32)]
        public string Nip { get; set; }

        /// <summary>
        /// citext is PostgreSQL's case-insensitive text type, so comparisons on the name ignore
        /// letter case.
        /// </summary>
        [Required, MaxLength(64), Column(TypeName = "citext")]
        public string Nazwa { get; set; }

        [MaxLength(256)]
        public string Adres { get; set; }

        [MaxLength(32)]
        public string Telefon { get; set; }

        [MaxLength(32)]
        public string Komorka { get; set; }

        [MaxLength(256)]
        public string Email { get; set; }

        [MaxLength(2048), Column(TypeName = "citext")]
        public string Uwagi { get; set; }

        public bool Aktywna { get; set; }

        public long LimitTotalUpload { get; set; }
        public long LimitDailyUpload { get; set; }
        public long LimitMonthlyUpload { get; set; }

        /// <summary>
        /// Nullable, unlike BiuroRachunkoweId, so a company can be stored with no value here.
        /// </summary>
        public Guid? idOfficeId { get; set; }

        public Guid BiuroRachunkoweId { get; set; }

        [JsonIgnore]
        public BiuroRachunkowe Biuro { get; set; }

        [JsonIgnore]
        public ICollection<Kontrahent> Kontrahenci { get; set; }

        [JsonIgnore]
        public ICollection<PlikPrzesylki> PlikiPrzesylek { get; set; }

        [JsonIgnore]
        public ICollection<UserF4U> UzytkownicyZewnetrzni { get; set; }
    }
}
