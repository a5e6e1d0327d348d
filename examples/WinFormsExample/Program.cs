/*
 * Runs the example window. Main passes the first command-line argument, if there is one, to
 * MainFrame as a saved placement. MainFrame builds a dock bar that holds a tree and a sortable
 * list, a top panel with a cue text box and a numeric box bounded to 1–100, and a menu that
 * toggles the bar, asks a question and writes an event-log entry. Each handler prints what it saw
 * to stdout. At the end the bar is docked left, InitLayout gets the dock panel, the placement is
 * applied when one was given, and the layout path is printed.
 */
using System;
using System.Linq;
using System.Configuration;
using System.Windows.Forms;
using Midero.WinForms;
using WeifenLuo.WinFormsUI.Docking;

// Example main frame of the Midero WinForms controls: a dock bar with a tree and a list, a cue
// text box and a numeric box; what the controls report is printed to stdout.
// Usage: WinFormsExample.exe [saved placement: flags,showCmd,minX,minY,maxX,maxY,left,top,right,bottom]
static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        Application.EnableVisualStyles();
        Application.Run(new MainFrame(args.Length > 0 ? args[0] : null));
    }
}

class MainFrame : WFFrame
{
    readonly DockPanel dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new PlainDockTheme.PlainTheme() };
    readonly WFDockBar bar = new WFDockBar { Text = "Nawigacja" };
    readonly EventLogger logger = new EventLogger(LogSource.Engine);

    public MainFrame(string placement)
    {
        Text = "Midero WinForms";
        dockPanel.DocumentStyle = DocumentStyle.DockingWindow;

        var tree = new WFTreeView { LazySelection = true, Dock = DockStyle.Top, Height = 150 };
        var root = tree.Nodes.Add("Dokumenty");
        root.Nodes.Add("Zakup");
        root.Nodes.Add("Sprzedaż");
        root.Nodes.Add("Inne");
        root.Expand();
        tree.AfterSelect += (s, e) => Console.WriteLine("tree: " + e.Node.Text);

        var list = new WFListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
        list.Columns.Add("Numer", 60);
        list.Columns.Add("Kontrahent", 120);
        list.Items.Add(new ListViewItem(new[] { "1/2026", "ACME" }));
        list.Items.Add(new ListViewItem(new[] { "2/2026", "Nowak" }));
        list.Items.Add(new ListViewItem(new[] { "3/2026", "Kowalski" }));
        var order = SortOrder.None;
        // One order is shared by every column. The first click on any column gives Ascending and
        // each later click flips it, so clicking column 0 and then column 1 shows Ascending, then
        // Descending.
        list.ColumnClick += (s, e) =>
        {
            order = order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            list.SetSortIcon(e.Column, order);
            Console.WriteLine("sort: column " + e.Column + " " + order);
        };
        // This event fires on each change of selection state, so moving from one row to another
        // can first print an empty list for the deselection.
        list.SelectedIndexChanged += (s, e) => Console.WriteLine("list: " + string.Join(", ", list.SelectedItems.Cast<ListViewItem>().Select(i => i.Text)));

        // WinForms docks children from the last added to the first. The Top tree takes its strip
        // before the Fill list takes the rest; swapping the two Adds would let the list cover the
        // tree.
        bar.Controls.Add(list);
        bar.Controls.Add(tree);

        var search = new WFTextBox { CueText = "Szukaj...", CueVisible = WFTextBox.CueType.Allways, Width = 200, Left = 8, Top = 8 };
        var amount = new WFNumTextBox { MaxValue = 100, MinValue = 1, Width = 80, Left = 216, Top = 8 };
        amount.Validated += (s, e) => Console.WriteLine("number: " + amount.Value);
        var top = new Panel { Dock = DockStyle.Top, Height = 36 };
        top.Controls.Add(search);
        top.Controls.Add(amount);

        var menu = new MenuStrip();
        menu.Items.Add("Pasek", null, (s, e) =>
        {
            bar.Toggle();
            Console.WriteLine("bar hidden: " + bar.IsHidden);
        });
        menu.Items.Add("Pytanie", null, (s, e) =>
            Console.WriteLine("answer: " + WFMessageBox.Question("Czy zapisać zmiany?", MessageBoxButtons.YesNoCancel)));
        menu.Items.Add("Dziennik", null, (s, e) =>
        {
            logger.WriteLog("Wpis z przykładu");
            Console.WriteLine("logged to " + LogSource.EventLog);
        });

        // The same rule applies here: the menu, added last, docks topmost, the panel goes below
        // it, and the dock panel fills what is left.
        Controls.Add(dockPanel);
        Controls.Add(top);
        Controls.Add(menu);
        MainMenuStrip = menu;

        bar.Show(dockPanel, DockState.DockLeft);
        InitLayout(dockPanel);
        if (placement != null)
            SetPlacement(placement);
        Console.WriteLine("layout: " + GetLayoutPath("layout.xml"));
    }
}
