/*
 * Describes one page of a document as a database entity, tied to its parent document through
 * DokumentID, with a page number, an empty-page flag, content and extension.
 */
using Newtonsoft.Json;
using NpgsqlTypes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class StronaDokumentu
    {
        /// <summary>
        /// The database does not generate this key, so the caller must assign a Guid before saving.
        /// </summary>
        [Key]
        [Required]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public Guid Id { get; set; }
        [Required]

        public Guid DokumentID { get; set; }
        [Required]
        public int Numer { get; set; }
        [Required]
        public bool Pusta { get; set; }

        public string Content { get; set; }

        public string Extension { get; set; }

        [JsonIgnore]
        public NpgsqlTsVector SearchVector { get; set; }

        [JsonIgnore]
        public Dokument Dokument { get; set; }

        public StronaDokumentu()
        {
        }
    }
}
