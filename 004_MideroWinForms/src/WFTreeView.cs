/*
 * Extends the tree view with double-buffered painting, lookup of the drop-highlighted node, and
 * optional delayed selection events. With LazySelection on, keyboard selection changes restart a
 * 600 ms timer so AfterSelect fires once the keys stop, while mouse changes fire it at once. Both
 * paths go through the tick handler, which raises the event only for a node different from the
 * last one reported.
 */
using System;
using System.Windows.Forms;

namespace Midero.WinForms
{
    public class WFTreeView : TreeView
    {
        private static int TV_FIRST = 0x1100;
        private static int TVM_GETNEXTITEM = TV_FIRST + 10;
        private static int TVM_SETEXTENDEDSTYLE = TV_FIRST + 44;
        private static int TVM_GETEXTENDEDSTYLE = TV_FIRST + 45;
        private static int TVGN_DROPHILITE = 0x0008;
        private static int TVS_EX_DOUBLEBUFFER = 0x0004;
        bool selKey;
        [System.ComponentModel.DefaultValue(false)]
        public bool LazySelection
        {
            get
            {
                // Lazy mode is on exactly when the timer exists.
                return selChangedTimer != null;
            }
            set
            {
                if (value)
                {
                    if (selChangedTimer == null)
                    {
                        selChangedTimer = new Timer() { Interval = 600 };
                        selChangedTimer.Tick += new EventHandler(selChangedTimer_Tick);
                    }
                }
                else
                    using (selChangedTimer)
                        selChangedTimer = null;

            }
        }
        Timer selChangedTimer;
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Needs a window handle, hence set here; mask and value both carry the flag, so only
            // double buffering changes.
            WinApi.SendMessage(Handle, TVM_SETEXTENDEDSTYLE, TVS_EX_DOUBLEBUFFER, TVS_EX_DOUBLEBUFFER);
        }
        public TreeNode GetDropHilightItem()
        {
            var ptr =
                WinApi.SendMessage(Handle, TVM_GETNEXTITEM, TVGN_DROPHILITE, 0);
            // Zero means no node is drop-highlighted.
            if (ptr != IntPtr.Zero)
                return TreeNode.FromHandle(this, ptr);

            return null;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Marks the coming selection change as keyboard-driven until the timer ticks or a
            // mouse button goes down.
            selKey = true;
            base.OnKeyDown(e);
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A click selects by mouse, whatever key came before it.
            selKey = false;
            base.OnMouseDown(e);
        }
        TreeNode sel;
        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            if (LazySelection)
            {
                if (selKey)
                {
                    selChangedTimer.Stop();
                    // Stop then Start restarts the countdown, so three arrow presses 200 ms apart
                    // give one event 600 ms after the last.
                    selChangedTimer.Start();
                }
                else
                    selChangedTimer_Tick(null, null);
            }
            else
                base.OnAfterSelect(e);
        }
        void selChangedTimer_Tick(object sender, EventArgs e)
        {
            selChangedTimer.Stop();
            selKey = false;
            // Skips the event when the selection settled on the node already reported.
            if (!ReferenceEquals(sel, SelectedNode))
                base.OnAfterSelect(new TreeViewEventArgs(sel = SelectedNode));
        }
    }
}
