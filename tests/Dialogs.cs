/*
 * Lets a test answer a modal dialog. A WinForms timer ticks every 50 ms inside the dialog's
 * message loop until it finds a visible modal form, then stops and hands that form to the answer
 * callback.
 */
using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>Answers the modal dialog that a call shows, as a person would.</summary>
static class Dialogs
{
    public static T Answer<T>(Func<T> show, Action<Form> answer)
    {
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.Visible && f.Modal);
            if (dialog == null)
                return;
            timer.Stop();
            answer(dialog);
        };
        timer.Start();
        try
        {
            return show();
        }
        finally
        {
            // Disposing also stops a timer that never found a dialog.
            timer.Dispose();
        }
    }
}
