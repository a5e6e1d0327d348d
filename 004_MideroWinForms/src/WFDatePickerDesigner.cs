using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Midero.WinForms
{
    /// <summary>
    /// DateTimePicker için değiştirilmiş visual designer.
    /// Mask ve Text coder dışında kullanılamaz;
    /// runtime sırasında da değiştiriliyorlar.
    /// </summary>
    public class WFDatePickerDesigner : ControlDesigner
    {
        /// <summary>
        /// Belirtilen sözlükten Mask ve Text öğelerini siler.
        /// </summary>
        /// <param name="properties">The properties.</param>
        protected override void PreFilterProperties(IDictionary properties)
        {
            // Removing both entries before calling the base keeps Mask and Text out of the
            // property grid, so neither can be set at design time or written into designer code.
            properties.Remove("Mask");
            properties.Remove("Text");
            base.PreFilterProperties(properties);
        }
    }
}
