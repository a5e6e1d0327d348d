/*
 * Drives the Custom export plugin's dialog through Dialogs.Answer, which shows the dialog and lets
 * a callback press OK, press Cancel or close it. The tests check that only OK fetches the box
 * again by id from BoxStore. They also check the plugin's info, who owns its configuration dialog,
 * and how WaitCursor restores the cursor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Midero.InvoiceDigitizer.Custom;
using Midero.InvoiceDigitizer.Models.DB;
using Midero.WinForms;
using Xunit;

public class ExportTests
{
    static bool Run(Box box, DialogResult answer)
    {
        // OK and Cancel click the dialog's accept and cancel buttons; any other answer closes the
        // window without pressing a button.
        return Dialogs.Answer(() => new Export().Run(box), dialog =>
        {
            if (answer == DialogResult.OK)
                ((Button)dialog.AcceptButton).PerformClick();
            else if (answer == DialogResult.Cancel)
                ((Button)dialog.CancelButton).PerformClick();
            else
                dialog.Close();
        });
    }

    [Fact]
    public void OkExportsTheBoxFetchedAgainById()
    {
        var box = new Box { Id = 7 };
        BoxStore.Save(box);

        Assert.True(Run(box, DialogResult.OK));
        // A box the host does not hold can't be fetched, so OK fails for it.
        Assert.Throws<KeyNotFoundException>(() => Run(new Box { Id = 8 }, DialogResult.OK));
    }

    [Theory]
    [InlineData(DialogResult.Cancel)]
    [InlineData(DialogResult.None)]
    public void CancelOrCloseExportsNothingAndFetchesNothing(DialogResult answer)
    {
        // Box 9 is never saved, so fetching it would throw KeyNotFoundException. Getting false
        // without that exception shows that cancel and close fetch nothing.
        Assert.False(Run(new Box { Id = 9 }, answer));
    }

    [Fact]
    public void InfoOffersConfigurationWhichShowsDialogOwnedByHost()
    {
        var export = new Export();
        Assert.Equal("Custom", export.ExpInfo.Key);
        Assert.True(export.ExpInfo.Configurable);
        Assert.Same(export, export.ExpInfo.Plugin);

        using (var host = new Form())
        {
            host.Show();
            string title = null;
            Form owner = null;
            // The lambda returns 0 only because Answer takes a function with a result.
            Dialogs.Answer(() => { export.Configure(host); return 0; }, dialog =>
            {
                title = dialog.Text;
                owner = dialog.Owner;
                dialog.Close();
            });

            Assert.Equal("Konfiguracja", title);
            Assert.Same(host, owner);
        }
    }

    [Fact]
    public void WaitCursorRestoresTheCursorItFound()
    {
        Cursor.Current = Cursors.Hand;
        using (new WaitCursor())
            Assert.Equal(Cursors.WaitCursor, Cursor.Current);
        Assert.Equal(Cursors.Hand, Cursor.Current);
    }
}
