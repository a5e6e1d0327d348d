/*
 * Entity model for an accounting office record, mapped to a database table through data
 * annotations and serialized with Newtonsoft.Json. It holds identity, address and contact fields,
 * an active flag and per-office limits. Its collections of firms and shipment files are left out
 * of JSON output. Size constants sit alongside with the same long type as the upload limit fields.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class BiuroRachunkowe
    {
        /// <summary>
        /// Sizes use powers of 1000, not 1024, so Limit1G is 1,000,000,000 rather than
        /// 1,073,741,824. The L suffixes keep the arithmetic in long, which the larger values such
        /// as Limit100G (100,000,000,000) need.
        /// </summary>
        public const long Limit100M = 100L * 1000L * 1000L;
        public const long Limit200M = 200L * 1000L * 1000L;
        public const long Limit400M = 400L * 1000L * 1000L;
        public const long Limit500M = 500L * 1000L * 1000L;
        public const long Limit1G = 1000L * 1000L * 1000L;
        public const long Limit2G = 2000L * 1000L * 1000L;
        public const long Limit4G = 4000L * 1000L * 1000L;
        public const long Limit5G = 5000L * 1000L * 1000L;
        public const long Limit10G = 10000L * 1000L * 1000L;
        public const long Limit25G = 25000L * 1000L * 1000L;
        public const long Limit50G = 50000L * 1000L * 1000L;
        public const long Limit100G = 100000L * 1000L * 1000L;

        /// <summary>
        /// The database does not generate this key, so the caller must assign a Guid before
        /// inserting, or the default Guid.Empty is stored.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Guid Id { get; set; }


        /// <summary>
        /// The citext column type makes database comparisons on the acronym ignore case.
        /// </summary>
        [Required, MaxLength(16), Column(TypeName = "citext")]
        public string Akronim { get; set; }

        [MaxLength(2)]
        public string KrajIso { get; set; }

        [MaxLength(20)]
        public string Nip { get; set; }

        [MaxLength(20)]
        public string Pesel { get; set; }

        [MaxLength(80)]
        public string Nazwa1 { get; set; }

        [MaxLength(80)]
        public string Nazwa2 { get; set; }

        [MaxLength(80)]
        public string Nazwa3 { get; set; }

        [MaxLength(80)]
        public string Kraj { get; set; }

        [MaxLength(80)]
        public string Wojewodztwo { get; set; }

        [MaxLength(80)]
        public string Miejscowosc { get; set; }

        [MaxLength(80)]
        public string Ulica { get; set; }

        [MaxLength(20)]
        public string NrDomu { get; set; }

        [MaxLength(20)]
        public string NrLokalu { get; set; }

        [MaxLength(20)]
        public string KodPocztowy { get; set; }

        [MaxLength(80)]
        public string Poczta { get; set; }

        [MaxLength(32)]
        public string Telefon { get; set; }

        [MaxLength(32)]
        public string Komorka { get; set; }

        [MaxLength(256)]
        public string Email { get; set; }

        [MaxLength(2048), Column(TypeName = "citext")]
        public string Uwagi { get; set; }

        [MaxLength(256)]
        public string InvoiceDigitizerUrl { get; set; }

        public bool Aktywne { get; set; }

        public int LimitFirm { get; set; }
        public long LimitTotalUpload { get; set; }
        public long LimitDailyUpload { get; set; }
        public long LimitMonthlyUpload { get; set; }
        [JsonIgnore]
        public ICollection<Firma> Firmy { get; set; }
        [JsonIgnore]
        public ICollection<PlikPrzesylki> PlikiPrzesylek { get; set; }

        public string NazwaPelna()
        {
            // Null parts concatenate as empty strings, and Trim removes only outer spaces. For
            // example, "A", null, null gives "A", but "A", "", "C" gives "A  C" with two inner
            // spaces.
            return (Nazwa1 + " " + Nazwa2 + " " + Nazwa3).Trim();
        }

        public BiuroRachunkowe()
        {
            
        }

    }
}
