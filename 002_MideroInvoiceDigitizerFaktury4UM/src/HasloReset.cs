/*
 * Stores one password-reset request per row, keyed by a Guid and tied to a user by the required
 * UserF4UId, with the email and the creation and expiry times.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A user's request to reset the password, valid until DataWaznosci.
    /// </summary>
    public class HasloReset
    {
        [Key]
        public Guid Id { get; set; }

        [Required]
        public Guid UserF4UId { get; set; }

        [JsonIgnore]
        public UserF4U UserF4U { get; set; }

        /// <summary>
        /// citext, so an email given in other letter case still matches.
        /// </summary>
        [Required, MaxLength(256), Column(TypeName = "citext")]
        public string Email { get; set; }

        public DateTime DataUtworzenia { get; set; }

        public DateTime DataWaznosci { get; set; }
    }
}
