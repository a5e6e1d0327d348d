/*
 * Entity model holding a required citext description and an integer code, tied to one Dokument by
 * a Guid and to one WeryfikacjaDokumentow by an int; both navigations are left out of JSON output.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class BladWeryfikacjiDokumentu
    {
        [Key, Required, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public Int32 Id { get; set; }

        /// <summary>
        /// With DatabaseGenerated None, both ids must be set by the caller before insert, because
        /// the database will not produce them.
        /// </summary>
        [Required, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Guid DokId { get; set; }

        [Required, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Int32 WerId { get; set; }


        [JsonIgnore]
        public Dokument Dokument { get; set; }

        [JsonIgnore]
        public WeryfikacjaDokumentow Weryfikacja { get; set; }


        [Required, Column(TypeName = "citext")]
        public String OpisBladu { get; set; }

        [Required]
        public Int32 KodBladu { get; set; }
    }
}
