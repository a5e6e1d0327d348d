/*
 * Defines a counterparty record. Its validation and column attributes set the required fields, the
 * length limits and the case-insensitive columns, and its company and document navigations are
 * left out of JSON output.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

using Newtonsoft.Json;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class Kontrahent
    {
        public const String NIP_KONTRAHENTA_OSOBY = "BRAK NIP";
        public const string AKRONIM_KONTRAHENTA_OSOBY = "NIEZNANY";

        /// <summary>
        /// Shared length limit. NIP, FirmaNIP, Akronim and Telefon all use it, so changing it
        /// changes all four columns at once.
        /// </summary>
        public const int AKRONIM_SIZE = 32;
        public UInt32 Wersja { get; set; }
        public Int16 Waznosc { get; set; }

        [Required]
        [MaxLength(AKRONIM_SIZE)]
        public String NIP { get; set; }
        [Required]
        [MaxLength(AKRONIM_SIZE)]
        public String FirmaNIP { get; set; }

        /// <summary>
        /// Kept out of JSON, so serialized output identifies the related company only through
        /// FirmaNIP.
        /// </summary>
        [JsonIgnore]
        public Firma Firma { get; set; }

        /// <summary>
        /// citext is a PostgreSQL column type whose comparisons ignore letter case, so database
        /// lookups on Akronim are case-insensitive.
        /// </summary>
        [Required]
        [MaxLength(AKRONIM_SIZE)]
        [Column(TypeName = "citext")]

        public String Akronim { get; set; }
        [Required]
        [MaxLength(256)]
        [Column(TypeName = "citext")]
        public String Nazwa { get; set; }
        [MaxLength(AKRONIM_SIZE)]
        public String Telefon { get; set; }
        [MaxLength(32)]
        public String Komorka { get; set; }
        [MaxLength(256)]
        public String Email { get; set; }

        [MaxLength(256)]
        [Column(TypeName = "citext")]
        public String Adres { get; set; }

        [MaxLength(2048)]
        [Column(TypeName = "citext")]
        public String Uwagi { get; set; }

        [MaxLength(64)]
        public String Kraj { get; set; }
        [MaxLength(4)]
        public String KrajISO { get; set; }
        [MaxLength(24)]
        public String KodPocztowy { get; set; }
        /// <summary>
        /// Not serialized, so JSON output carries no document list.
        /// </summary>
        [JsonIgnore]

        public ICollection<Dokument> Dokumenty { get; set; }

    }
}
