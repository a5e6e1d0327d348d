/*
 * Holds four independent integer counts; Clear zeroes all four at once, and ToString prints them
 * as a single braced line.
 */
namespace Midero.InvoiceDigitizer.Faktury4U.Models.Info
{
    public class DostepnePliki
    {
        public int Zakup { get; set; }
        public int Sprzedaz { get; set; }
        public int Inne { get; set; }
        public int Wszystkie { get; set; }

        public override string ToString()
        {
            // Doubled braces become literal braces, so 1, 2, 0 and 3 print as
            // {Zakup=1,Sprzedaż=2,Inne=0,Wszystkie=3}.
            return string.Format("{{Zakup={0},Sprzedaż={1},Inne={2},Wszystkie={3}}}", Zakup, Sprzedaz, Inne, Wszystkie);
        }

        public void Clear()
        {
            Wszystkie = Inne = Sprzedaz = Zakup = 0;
        }
    }
}
