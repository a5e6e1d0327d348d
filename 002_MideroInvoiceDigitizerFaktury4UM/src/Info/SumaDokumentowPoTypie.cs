/*
 * Groups three SumaDokumentow totals, one each for Zakup, Sprzedaz and Inne; any of them stays
 * null until it is set.
 */
namespace Midero.InvoiceDigitizer.Faktury4U.Models.Info
{
    public class SumaDokumentowPoTypie
    {
        public SumaDokumentow Zakup { get; set; }
        public SumaDokumentow Sprzedaz { get; set; }
        public SumaDokumentow Inne { get; set; }
    }
}
