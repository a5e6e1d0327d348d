/*
 * Checks WFMessageBox by showing real boxes through Dialogs.Answer and answering them from a
 * callback. The callback in Answer walks every control of the open box, records what it shows in a
 * Seen, and then clicks the named button or closes the box. Tests compare those readings and the
 * returned DialogResult. The last tests cover the hand-over to the system box when options are
 * given, failure to show, and how ErrorMessage combines exception messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Midero.WinForms;
using Xunit;

public class MessageBoxTests
{
    /// <summary>What the open box showed, read when it first became visible.</summary>
    class Seen
    {
        public string Text, Caption, Accept, Cancel;
        public List<string> Buttons;
        public bool HasIcon;
        public int Width;
    }

    /// <summary>Shows a box and answers it with the button whose caption is given (null: close it).</summary>
    static DialogResult Answer(Func<DialogResult> show, string button, out Seen seen)
    {
        Seen found = null;
        try
        {
            // Buttons are sorted by Left, so Buttons lists the captions in on-screen order.
            return Dialogs.Answer(show, box =>
            {
                var all = Controls(box).ToList();
                var buttons = all.OfType<Button>().Where(b => b.Visible).OrderBy(b => b.Left).ToList();
                found = new Seen
                {
                    Text = all.OfType<TextBox>().FirstOrDefault()?.Text,
                    Caption = box.Text,
                    Accept = (box.AcceptButton as Button)?.Text,
                    Cancel = (box.CancelButton as Button)?.Text,
                    Buttons = buttons.Select(b => b.Text).ToList(),
                    HasIcon = all.OfType<PictureBox>().Any(p => p.Image != null),
                    Width = box.Width,
                };
                // A box that is not a WFMessageBox, or a null button, is answered by closing the
                // box.
                if (!(box is WFMessageBox) || button == null)
                    box.Close();
                else
                    buttons.Single(b => b.Text == button).PerformClick();
            });
        }
        finally
        {
            // Assigned in finally so the out value is set on every exit; it stays null if the
            // callback never ran.
            seen = found;
        }
    }

    static IEnumerable<Control> Controls(Control parent)
    {
        // Depth-first, each control before its children, so nested buttons and text boxes are
        // found too.
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (var child in Controls(c))
                yield return child;
        }
    }

    [Fact]
    public void ShowGivesOkWarningBoxWithAppTitle()
    {
        var result = Answer(() => WFMessageBox.Show("Zapisano."), "OK", out var seen);

        Assert.Equal(DialogResult.OK, result);
        Assert.Equal("Zapisano.", seen.Text);
        Assert.Equal("InvoiceDigitizer", seen.Caption);
        Assert.Equal(new[] { "OK" }, seen.Buttons);
        // With a single OK button, OK is both the accept and the cancel button, so Enter and
        // Escape give the same answer.
        Assert.Equal("OK", seen.Accept);
        Assert.Equal("OK", seen.Cancel);
        Assert.True(seen.HasIcon);
    }

    [Theory]
    [InlineData(MessageBoxButtons.OKCancel, "OK|Anuluj", "Anuluj", DialogResult.Cancel)]
    [InlineData(MessageBoxButtons.AbortRetryIgnore, "Przerwij|Ponów|Ignoruj", "Ponów", DialogResult.Retry)]
    [InlineData(MessageBoxButtons.YesNoCancel, "Tak|Nie|Anuluj", "Nie", DialogResult.No)]
    [InlineData(MessageBoxButtons.YesNo, "Tak|Nie", "Tak", DialogResult.Yes)]
    [InlineData(MessageBoxButtons.RetryCancel, "Ponów|Anuluj", "Ponów", DialogResult.Retry)]
    public void ButtonSetsHavePolishCaptionsAndResults(MessageBoxButtons buttons, string captions, string click, DialogResult expected)
    {
        // MessageBoxIcon.None shows no icon, and by default the first button is the accept button.
        var result = Answer(() => WFMessageBox.Show("?", MessageBoxIcon.None, buttons), click, out var seen);

        Assert.Equal(expected, result);
        Assert.Equal(captions.Split('|'), seen.Buttons);
        Assert.Equal(seen.Buttons[0], seen.Accept);
        Assert.False(seen.HasIcon);
    }

    [Fact]
    public void CloseBoxCancelsOnlyWhereThereIsCancel()
    {
        // Closing a box that has a cancel button answers Cancel. A Yes/No box has none, so it is
        // answered with a button instead.
        Assert.Equal(DialogResult.Cancel, Answer(() => WFMessageBox.Show("?", MessageBoxIcon.None, MessageBoxButtons.YesNoCancel), null, out var seen));
        Assert.Equal("Anuluj", seen.Cancel);
        Answer(() => WFMessageBox.Show("?", MessageBoxIcon.None, MessageBoxButtons.YesNo), "Nie", out seen);
        Assert.Null(seen.Cancel);
    }

    [Theory]
    [InlineData(MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2, "Nie")]
    [InlineData(MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button2, "Nie")]
    [InlineData(MessageBoxButtons.YesNoCancel, MessageBoxDefaultButton.Button3, "Anuluj")]
    public void DefaultButtonCountsShownButtons(MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, string accept)
    {
        // Button2 and Button3 count the buttons shown, so Button3 of Yes/No/Cancel is Anuluj.
        Answer(() => WFMessageBox.Question("Usunąć?", buttons, defaultButton), accept, out var seen);

        Assert.Equal(accept, seen.Accept);
        Assert.True(seen.HasIcon);
    }

    [Fact]
    public void BoxGrowsWithItsText()
    {
        Answer(() => WFMessageBox.Show("krótki"), "OK", out var small);
        // A 300-character line makes the box wider than a short word does.
        Answer(() => WFMessageBox.Show(new string('x', 300)), "OK", out var large);

        Assert.True(large.Width > small.Width);
    }

    [Fact]
    public void ErrorShowsMessageWithInnerExceptions()
    {
        var ex = new InvalidOperationException("Błąd zapisu", new Exception("Brak miejsca"));

        Answer(() => WFMessageBox.Error(ex, "Nie zapisano"), "OK", out var seen);

        // The lines are the caption passed in, then the exception's message, then the inner
        // message.
        Assert.Equal(new[] { "Nie zapisano", "Błąd zapisu", "Brak miejsca" }, seen.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
    }

    [Fact]
    public void OptionsHandOverToTheSystemBox()
    {
        // Passing MessageBoxOptions hands the box over to the system. Answer still reads and
        // closes it, but no WFMessageBox is left open.
        Answer(() => WFMessageBox.Show("?", "Tytuł", MessageBoxIcon.Information, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign), null, out var seen);

        Assert.NotNull(seen);
        Assert.Equal("Tytuł", seen.Caption);
        Assert.Empty(Application.OpenForms.OfType<WFMessageBox>());
    }

    [Fact]
    public void FailureToShowAnswersNone()
    {
        var owner = new Form();
        owner.Dispose();

        // A disposed owner makes showing fail, and Show answers None instead of throwing.
        Assert.Equal(DialogResult.None, WFMessageBox.Show(owner, "?"));
    }

    [Fact]
    public void ErrorMessageHasNothingToSayForEmptyMessages()
    {
        // An empty message with no inner exception gives null. Empty messages are skipped, so only
        // the inner "a" remains.
        Assert.Null(new Exception("").ErrorMessage());
        Assert.Equal("a", new Exception("", new Exception("a")).ErrorMessage());
    }
}
