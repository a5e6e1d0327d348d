/*
 * Dockable panel that uses the shared UI font, also on its hosting pane, and hides instead of
 * closing, so Toggle can show it again.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Midero.WinForms
{
    public class WFDockBar : DockContent
    {
        public WFDockBar()
        {
            InitializeComponent();
            this.HideOnClose = true;
        }

        private void InitializeComponent()
        {
            this.Font = Globals.uiFont;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            if (this.Parent is DockPane p)
            {
                p.Font = Globals.uiFont;
            }

            base.OnParentChanged(e);
        }

        public void Toggle()
        {
            this.IsHidden = !this.IsHidden;

            // Only a panel that just became visible gets focus.
            if (!this.IsHidden)
            {
                Activate();
            }
        }
    }
}
