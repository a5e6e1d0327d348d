/*
 * Stores one uploaded file per row: its original name and modification time, creation and
 * last-shared times, size, status, type and tax-period numbers. The creating user, the office and
 * the company NIP are all required. Each of these has a navigation property that is left out of
 * JSON.
 */
using Midero.InvoiceDigitizer.Faktury4U.Models.Enums;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A file uploaded for a company of an office.
    /// </summary>
    public class PlikPrzesylki
    {
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// citext, so lookups by the original file name ignore letter case.
        /// </summary>
        [Required, Column(TypeName = "citext")]
        public string OryginalnaNazwaPliku { get; set; }

        public DateTime? OryginalnaDataModyfikacji { get; set; }

        public DateTime DataUtworzenia { get; set; }

        public DateTime? OstatnioUdostepniony { get; set; }

        /// <summary>
        /// The InvoiceDigitizer account the file went to.
        /// </summary>
        public Guid? idUserId { get; set; }

        /// <summary>
        /// An int, so a size above int.MaxValue bytes, about 2 GiB, cannot be stored here.
        /// </summary>
        public int Size { get; set; }

        public PlikPrzesylkiStatus Status { get; set; }

        public int Typ { get; set; }

        public int OkresPodatkowy { get; set; }

        public int TypOkresuPodatkowego { get; set; }

        [Column(TypeName = "citext")]
        public string Uwagi { get; set; }

        public Guid CreatorId { get; set; }

        [JsonIgnore]
        public UserF4U Creator { get; set; }

        public Guid BiuroRachunkoweId { get; set; }

        [JsonIgnore]
        public BiuroRachunkowe Biuro { get; set; }

        /// <summary>
        /// The 32-character limit matches Firma.Nip.
        /// </summary>
        [Required, MaxLength(32)]
        public string FirmaNIP { get; set; }

        [JsonIgnore]
        public Firma Firma { get; set; }
    }
}
