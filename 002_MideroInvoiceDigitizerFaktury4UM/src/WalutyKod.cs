/*
 * Currency entry keyed by its code, with a name, an active flag and related average rates that
 * JSON serialization skips.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    public class WalutyKod
    {
        [Key]
        public string Kod { get; set; }

        public string Nazwa { get; set; }

        public bool Aktywna { get; set; }

        [JsonIgnore]
        public ICollection<KursSredniNBPTabelaA> Kursy { get; set; }
    }
}
