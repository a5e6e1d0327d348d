namespace Midero.InvoiceDigitizer.Faktury4U.Models.Enums
{
    /// <summary>
    /// The state of an uploaded file, stored as an integer.
    /// </summary>
    public enum PlikPrzesylkiStatus
    {
    }
}
