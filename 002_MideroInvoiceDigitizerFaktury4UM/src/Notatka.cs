/*
 * Stores a note that can attach to a document, an office or a company through three nullable keys.
 * A note can also answer another note through QuestionId, and Odpowiedzi is the collection side of
 * that self-reference. Content is required citext. The creator is optional twice: as a UserF4U
 * through CreatorId, and as the bare Guid CreatorInvDigId with no navigation.
 */
using Newtonsoft.Json;
using NpgsqlTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A note on a document, an office or a company; an answer points at its question.
    /// </summary>
    public class Notatka
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required, Column(TypeName = "citext")]
        public string Content { get; set; }

        public DateTime Created { get; set; }

        public DateTime Modified { get; set; }

        public Guid? CreatorId { get; set; }

        [JsonIgnore]
        public UserF4U Creator { get; set; }

        public Guid? CreatorInvDigId { get; set; }

        public Guid? DokumentId { get; set; }

        [JsonIgnore]
        public Dokument Dokument { get; set; }

        public Guid? BiuroRachunkoweId { get; set; }

        [JsonIgnore]
        public BiuroRachunkowe Biuro { get; set; }

        /// <summary>
        /// Uses the same 32-character limit as the Firma.Nip key it pairs with.
        /// </summary>
        [MaxLength(32)]
        public string FirmaNIP { get; set; }

        [JsonIgnore]
        public Firma Firma { get; set; }

        public bool IsPrivate { get; set; }

        public bool IsPublic { get; set; }

        public bool IsArgent { get; set; }

        public bool ExpectAnsware { get; set; }

        /// <summary>
        /// Null for a note that answers no other note; otherwise it holds the Id of the note
        /// answered.
        /// </summary>
        public int? QuestionId { get; set; }

        [JsonIgnore]
        public Notatka Question { get; set; }

        [JsonIgnore]
        public ICollection<Notatka> Odpowiedzi { get; set; }

        [JsonIgnore]
        public NpgsqlTsVector SearchVector { get; set; }
    }
}
