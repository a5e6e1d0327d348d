/*
 * Entity model for a document row whose Guid key the caller assigns. It holds an optional creator,
 * Kontrahent and Firma NIP fields, two sets of amounts, several dates and free-text category
 * fields. Every navigation and child collection is marked JsonIgnore, so serialized output carries
 * only scalar columns.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class Dokument
    {
        /// <summary>
        /// The Guid must be set before insert, because the database does not generate it.
        /// </summary>
        [Key, Required, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Guid Id { get; set; }

        public Guid? CreatorId { get; set; }

        [JsonIgnore]
        public UserF4U Creator { get; set; }

        [Required]
        public Int16 TypTransakcji { get; set; }

        /// <summary>
        /// MaxLength(32) sets the column size for each of these NIP and akronim strings.
        /// </summary>
        [MaxLength(32)]
        public String KontrahentNIP { get; set; }

        [MaxLength(32)]
        public String KontrahentAkronim { get; set; }

        public UInt32? KontrahentWersja { get; set; }

        [MaxLength(32)]
        public String FirmaNIP { get; set; }

        [JsonIgnore]
        public Kontrahent Kontrahent { get; set; }

        [JsonIgnore]
        public Firma Firma { get; set; }

        [MaxLength(128)]
        public String Nazwa { get; set; }

        /// <summary>
        /// The amounts are nullable, so a missing amount stays null rather than zero; the Waluta
        /// trio below mirrors these three.
        /// </summary>
        public Decimal? Netto { get; set; }

        public Decimal? Vat { get; set; }

        public Decimal? Brutto { get; set; }

        public Decimal? NettoWaluta { get; set; }

        public Decimal? VatWaluta { get; set; }

        public Decimal? BruttoWaluta { get; set; }

        public String WalutaKod { get; set; }

        /// <summary>
        /// These dates are non-nullable, so an unset one is saved as DateTime.MinValue rather than
        /// null.
        /// </summary>
        public DateTime DataWplywu { get; set; }

        public DateTime DataOperacji { get; set; }

        public DateTime? TerminPlatnosci { get; set; }

        public DateTime DataZobowiazaniaVat { get; set; }

        public Int32 Numer { get; set; }

        public Int64 Size { get; set; }

        public DateTime UploadDate { get; set; }

        public Int32? KodBladu { get; set; }

        public String KodBladuOpis { get; set; }

        public Boolean Potwierdzony { get; set; }

        public String Kategoria { get; set; }

        public String Opis { get; set; }

        public String KategoriaP1 { get; set; }

        public String OpisP1 { get; set; }

        public String KategoriaP2 { get; set; }

        public String OpisP2 { get; set; }

        /// <summary>
        /// The collections have no initializer, so they are null on a new instance until they are
        /// assigned or loaded.
        /// </summary>
        [JsonIgnore]
        public ICollection<Notatka> Notatki { get; set; }

        [JsonIgnore]
        public ICollection<StronaDokumentu> Strony { get; set; }

        [JsonIgnore]
        public ICollection<BladWeryfikacjiDokumentu> BladyWeryfikacji { get; set; }
    }
}
