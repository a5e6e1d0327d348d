/*
 * Form that uses the shared UI font, can center itself in the working area of its owner's screen
 * (or its own), and builds right-aligned, non-blinking error providers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Midero.WinForms
{
    public class WFForm : Form
    {
        public WFForm() : base()
        {
            this.Font = Globals.uiFont;
        }

        /// <summary>
        /// Merkeze konumlandır.
        /// </summary>
        public void CenterScreen()
        {
            Screen sc = null;

            if (this.Owner != null)
            {
                sc = Screen.FromHandle(this.Owner.Handle);
            }
            else
            {
                sc = Screen.FromControl(this);
            }

            var sca = sc.WorkingArea;

            if (this.WindowState != FormWindowState.Maximized)
            {
                // Math.Max keeps the top-left corner inside the working area when the form is
                // larger, e.g. X=0, width 1000, form 1200 gives -100, clamped to 0.
                this.Left = Math.Max(sca.X, sca.X + (sca.Width - this.Width) / 2);
                this.Top = Math.Max(sca.Y, sca.Y + (sca.Height - this.Height) / 2);
            }
        }

        /// <summary>
        /// MiddleRight pozisyonlu bir ErrorProvider oluşturur.
        /// </summary>
        public static ErrorProvider CreateErrorProvider(Control ctrl)
        {
            var err = new ErrorProvider();

            err.SetIconAlignment(ctrl, ErrorIconAlignment.MiddleRight);
            err.SetIconPadding(ctrl, 2);
            err.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            return err;
        }
    }
}
