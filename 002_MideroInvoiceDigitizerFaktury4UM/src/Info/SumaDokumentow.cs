/*
 * Holds decimal Brutto, Netto and Vat amounts together with the two DateTime values
 * PoczatekDataWplywu and KoniecDataWplywu.
 */
using System;

namespace Midero.InvoiceDigitizer.Faktury4U.Models.Info
{
    public class SumaDokumentow
    {
        public decimal Brutto { get; set; }
        public decimal Netto { get; set; }
        public decimal Vat { get; set; }

        public DateTime PoczatekDataWplywu { get; set; }
        public DateTime KoniecDataWplywu { get; set; }
    }
}
