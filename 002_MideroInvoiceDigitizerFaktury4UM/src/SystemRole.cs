using System;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// The back end's roles, combined in UserF4U.Rola.
    /// </summary>
    [Flags]
    public enum SystemRole
    {
        FV = 1,
        Support = 2,
        Staff = 4,
        SpoolImport = 8,
        Klient = 16,
        Admin = 32,
        User = 64,
    }
}
