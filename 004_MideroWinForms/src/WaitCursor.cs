using System;
using System.Windows.Forms;

namespace Midero.WinForms
{
    /// <summary>
    /// Shows the wait cursor while it lives; Dispose restores the cursor it found.
    /// </summary>
    public class WaitCursor : IDisposable
    {
        private readonly Cursor previous;

        public WaitCursor()
        {
            previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = previous;
        }
    }
}
