/*
 * Keeps one earlier password per row for a user named by the required UserF4UId, with its creation
 * time; the database generates the int Id.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A password the user had before, hashed like UserF4U.Haslo.
    /// </summary>
    public class HistoriaHasel
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required]
        public Guid UserF4UId { get; set; }

        [JsonIgnore]
        public UserF4U UserF4U { get; set; }

        /// <summary>
        /// The 256-character limit applies to the stored hash.
        /// </summary>
        [Required, MaxLength(256)]
        public string Haslo { get; set; }

        public DateTime DataUtworzenia { get; set; }
    }
}
