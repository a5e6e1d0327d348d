using Midero.WinForms;
using Midero.InvoiceDigitizer.Models.DB;
using System.Windows.Forms;

namespace Midero.InvoiceDigitizer.Custom
{
    public class Export : ExpPlugin
    {
        public Export()
        {
            ExpInfo = new ExpInfo()
            {
                Key = "Custom",
                // Klucz używany bazie danych

                // Wyświetlana nazwa
                Display = "Custom demo export plugin",

                // Czy konfigurowalny        
                Configurable = true,

                // Instancja klasy implementującej wtyczkę (this)
                Plugin = this
            };
        }

        /// <summary>
        /// Returns true only after the operator confirmed and the box was fetched again by its Id.
        /// </summary>
        public override bool Run(Box box)
        {
            // EXAMPLE #1 - Show dialog
            using (var dialog = new WFDialog())
            {
                // Cancelling or closing the dialog returns false before any fetch, so the export
                // is reported as not done and nothing is read from the database.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return false;

                // EXAMPLE #2 - Show wait cursor
                using (var cursor = new WaitCursor())
                {
                    // EXAMPLE #3 - Get updated box for export (re-do logic after operator edited box)
                    base.GetBoxForExport(box.Id);
                }
            }
            return true;
        }


        public override void Configure(IWin32Window owner)
        {
            // WinForms

            using (var dialog = new WFDialog 
            {
                Text = "Konfiguracja",
                StartPosition = FormStartPosition.WindowsDefaultLocation
            })
            {
                // Passing owner makes the dialog modal to the host window; using disposes it after
                // it closes.
                dialog.ShowDialog(owner);
            }
        }
    }
}
