/*
 * Stores one log entry per row: the application, sender, level, logger, call site, message and
 * exception. The long text fields are citext, so searches on them ignore letter case. Logged keeps
 * a text form of at most 50 characters beside the DateTime LoggedTS.
 */
using Newtonsoft.Json;
using NpgsqlTypes;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A log message written by NLog, searchable through SearchVector.
    /// </summary>
    public class Komunikat
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [MaxLength(200)]
        public string Application { get; set; }

        [MaxLength(300)]
        public string Nadawca { get; set; }

        [MaxLength(50)]
        public string Logged { get; set; }

        public DateTime LoggedTS { get; set; }

        [MaxLength(100)]
        public string Level { get; set; }

        [Column(TypeName = "citext")]
        public string Message { get; set; }

        [Column(TypeName = "citext")]
        public string Logger { get; set; }

        [Column(TypeName = "citext")]
        public string CallSite { get; set; }

        [Column(TypeName = "citext")]
        public string Exception { get; set; }

        /// <summary>
        /// Maps to a PostgreSQL tsvector column used for full-text search; it is kept out of JSON.
        /// </summary>
        [JsonIgnore]
        public NpgsqlTsVector SearchVector { get; set; }
    }
}
