namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A company's turnover: the sums of its documents, read from the view "ObrotyFirmy".
    /// </summary>
    public class ObrotyFirmy
    {
        public string FirmaNIP { get; set; }
        public decimal? Netto { get; set; }
        public decimal? Vat { get; set; }
        public decimal? Brutto { get; set; }
    }
}
