// Stand-in for the host product's account (Midero.InvoiceDigitizer.Models.DB), which can't be
// had: only what the back end reads.
using System;

namespace Midero.InvoiceDigitizer.Models.DB
{
    [Flags]
    public enum RoleType
    {
        FV = 1,
        Support = 2,
        GM = 4,
        SpoolImport = 8,
        Admin = 16,
        User = 32,
    }

    public class User
    {
        public Guid Id { get; set; }
        public string Login { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public bool Enabled { get; set; }
        public bool Deleted { get; set; }
        public DateTime? DatePassword { get; set; }
        public Guid? KlientId { get; set; }
        public RoleType RoleType { get; set; }

        public string GetFullName()
        {
            return (FirstName + " " + LastName).Trim();
        }
    }
}
