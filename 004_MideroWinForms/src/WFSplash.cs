using System.Linq;
using System.Windows.Forms;

namespace Midero.WinForms
{
    /// <summary>
    /// The product's splash form.
    /// </summary>
    public class WFSplash : WFForm
    {
        /// <summary>
        /// Hides every open splash form, so that it does not cover a message box.
        /// </summary>
        public static new void Hide()
        {
            foreach (Form splash in Application.OpenForms.OfType<WFSplash>().ToList())
                splash.Hide();
        }
    }
}
