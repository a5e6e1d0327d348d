/*
 * Lays out a fixed-border dialog with OK and Cancel buttons anchored at the bottom right. The
 * buttons are protected fields, so derived dialogs can reach them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Midero.WinForms
{
    /// <summary>
    /// The product's dialog: OK and Cancel as its accept and cancel buttons, a fixed border,
    /// centred on its owner.
    /// </summary>
    public class WFDialog : WFForm
    {
        public WFDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();

            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(0xb0, 0x89);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(0x4b, 0x17);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(0x101, 0x89);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(0x4b, 0x17);
            buttonCancel.TabIndex = 1;
            buttonCancel.Text = "Anuluj";

            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(0x158, 0xad);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "WFDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// The anchoring keeps both buttons at the corner when a derived form changes ClientSize.
        /// </summary>
        protected Button buttonOK;
        protected Button buttonCancel;
    }
}
