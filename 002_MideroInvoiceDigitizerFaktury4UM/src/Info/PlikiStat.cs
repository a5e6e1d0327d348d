/*
 * Holds per-company file counts: FirmaId and Akronim identify the company, and Razem, Zakup,
 * Sprzedaz and Inne are separate integers.
 */
using System;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Info
{
    public class PlikiStat
    {
        public Guid FirmaId { get; set; }
        public string Akronim { get; set; }
        public int Razem { get; set; }
        public int Zakup { get; set; }
        public int Sprzedaz { get; set; }
        public int Inne { get; set; }
    }
}
