/*
 * Records one failed login per row, with the login and company NIP as plain required strings and
 * no navigation to a user or company.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A failed login; FailedAt is filled by the database.
    /// </summary>
    public class HistoriaLogowan
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int Id { get; set; }

        [Required, MaxLength(256)]
        public string Login { get; set; }

        [Required, MaxLength(32)]
        public string FirmaNIP { get; set; }

        /// <summary>
        /// Computed means EF Core leaves this column out of inserts and updates and reads back the
        /// value the database sets.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.Computed)]
        public DateTime FailedAt { get; set; }
    }
}
