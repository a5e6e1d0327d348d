using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// The NBP table A average rate of a currency on a day.
    /// </summary>
    public class KursSredniNBPTabelaA
    {
        public string Kod { get; set; }

        public DateTime Data { get; set; }

        public double Kurs { get; set; }

        [JsonIgnore, ForeignKey(nameof(Kod))]
        public WalutyKod Waluta { get; set; }
    }
}
