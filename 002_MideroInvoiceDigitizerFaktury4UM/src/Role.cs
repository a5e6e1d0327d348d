using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Midero.InvoiceDigitizer.Faktury4U.Models
{
    /// <summary>
    /// A role a user may hold, keyed by its SystemRole value.
    /// </summary>
    public class Role
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int rola { get; set; }

        [Required, MaxLength(32)]
        public string Nazwa { get; set; }

        public string Opis { get; set; }
    }
}
