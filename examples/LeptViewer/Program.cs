using System;
using System.Windows.Forms;
using Leptonica;
using Leptonica.WinControls;

// Example viewer of the Leptonica image view: the image given, a scale mode and smoothing from
// the arguments or the menu, and a hand or select tool; it prints the effective scale on each
// change of the view and each selection.
// Usage: LeptViewer.exe image [ActualSize|FitHeight|FitWidth|FitPage] [smooth]
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.Error.WriteLine("Usage: LeptViewer.exe image [ActualSize|FitHeight|FitWidth|FitPage] [smooth]");
            return;
        }

        var view = new LeptView { Dock = DockStyle.Fill };
        view.ViewSettingsChanged += (s, e) => Console.WriteLine("scale: " + view.Scale + " " + view.ScaleMode);
        view.Image = new LeptImage(args[0]);
        if (args.Length > 1)
            view.ScaleMode = (ScaleMode)Enum.Parse(typeof(ScaleMode), args[1], true);
        view.Smoothing = args.Length > 2 && args[2] == "smooth";

        var hand = new HandToolInputHandler { RequiredModifiers = Keys.LButton };
        var select = new SelectToolInputHandler();
        select.OnSelection += (s, e) => Console.WriteLine("selection: " + select.rcSelection);
        hand.Subscribe(view);

        var menu = new MenuStrip();
        var scale = new ToolStripMenuItem("Skala");
        foreach (ScaleMode mode in Enum.GetValues(typeof(ScaleMode)))
            if (mode != ScaleMode.ByScale)
                scale.DropDownItems.Add(mode.ToString(), null, (s, e) => view.ScaleMode = mode);
        scale.DropDownItems.Add("50%", null, (s, e) => view.Scale = new System.Drawing.SizeF(0.5f, 0.5f));
        scale.DropDownItems.Add("Wygładzanie", null, (s, e) => view.Smoothing = !view.Smoothing);
        menu.Items.Add(scale);
        menu.Items.Add("Rączka", null, (s, e) => { select.Unsubscribe(); hand.Subscribe(view); Console.WriteLine("tool: hand"); });
        menu.Items.Add("Zaznaczanie", null, (s, e) => { hand.Unsubscribe(); select.Subscribe(view); Console.WriteLine("tool: select"); });

        var form = new Form { Text = args[0], Width = 800, Height = 600 };
        form.Controls.Add(view);
        form.Controls.Add(menu);
        form.MainMenuStrip = menu;
        Application.Run(form);
    }
}
