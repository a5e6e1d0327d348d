/*
 * Checks the shared WinForms controls. It covers form centring and font, error provider defaults,
 * frame placement and layout paths, batched list view selection events, header sort icons, the
 * lazy tree view and cue text. It also covers the numeric box's limits and clamping, the event
 * logger and the date picker designer. Protected members are reached through small subclasses
 * declared beside their tests. Timer-driven behaviour is checked by pumping messages with Pump for
 * a fixed time, and several tests show a form first so the controls get real window handles to
 * send Win32 messages to.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Midero.WinForms;
using Xunit;

public class ControlsTests
{
    /// <summary>Pumps messages for the given time, so that the controls' timers can tick.</summary>
    static void Pump(int milliseconds)
    {
        // DoEvents dispatches queued messages, timer ticks among them, and the short sleep keeps
        // the loop from spinning until the time has passed.
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(10);
        }
    }

    [Fact]
    public void FormTakesUiFontAndCentresOnScreen()
    {
        using (var form = new WFForm { StartPosition = FormStartPosition.Manual, Size = new Size(300, 200), Location = new Point(0, 0) })
        {
            form.CenterScreen();

            var area = Screen.FromControl(form).WorkingArea;
            Assert.Same(Globals.uiFont, form.Font);
            // Centring uses the screen's working area, not its full bounds: X + (Width - 300) / 2.
            Assert.Equal(area.X + (area.Width - 300) / 2, form.Left);
            Assert.Equal(area.Y + (area.Height - 200) / 2, form.Top);

            // A form wider than the working area is placed at its left edge rather than at a
            // negative offset.
            form.Size = new Size(area.Width + 200, 200);
            form.CenterScreen();
            Assert.Equal(area.X, form.Left);
        }
    }

    [Fact]
    public void ErrorProviderSitsRightOfControlWithoutBlinking()
    {
        var box = new TextBox();
        using (var err = WFForm.CreateErrorProvider(box))
        {
            Assert.Equal(ErrorIconAlignment.MiddleRight, err.GetIconAlignment(box));
            Assert.Equal(2, err.GetIconPadding(box));
            Assert.Equal(ErrorBlinkStyle.NeverBlink, err.BlinkStyle);
        }
    }

    class Frame : WFFrame
    {
        public void Place(string saved) => SetPlacement(saved);
    }

    [Fact]
    public void FrameIgnoresBadPlacementAndKeepsLayoutBesideUserConfig()
    {
        using (var frame = new Frame())
        {
            // Show command 2 reads as ShowMinimized, as PlacementParsesItsTenNumbers shows. Here
            // both the good and the bad string only have to be accepted without an exception.
            frame.Place("0,2,0,0,0,0,10,10,400,300");
            frame.Place("not a placement");
        }

        string config = WFFrame.GetExeConfigPath(ConfigurationUserLevel.PerUserRoamingAndLocal);
        string layout = WFFrame.GetLayoutPath("layout.xml");

        // The layout file sits in the per-user config folder, and after GetLayoutPath that folder
        // exists.
        Assert.Equal(Path.Combine(Path.GetDirectoryName(config), "layout.xml"), layout);
        Assert.True(Directory.Exists(Path.GetDirectoryName(layout)));
    }

    [Fact]
    public void PlacementParsesItsTenNumbers()
    {
        // Spaces after the commas are accepted, and the last four numbers are the normal Left,
        // Top, Right and Bottom.
        var wp = WindowPlacement.Parse("0, 2, 0,0, 0,0, 10,20,400,300");

        Assert.Equal(ShowWindowCommands.ShowMinimized, wp.ShowCmd);
        Assert.Equal(new[] { 10, 20, 400, 300 }, new[] { wp.Left, wp.Top, wp.Right, wp.Bottom });
        // Fewer than ten numbers give a FormatException.
        Assert.Throws<FormatException>(() => WindowPlacement.Parse("1,2,3"));
    }

    [Fact]
    public void ListViewRaisesOneSelectionChangePerBurst()
    {
        using (var form = new Form())
        {
            var list = new WFListView { View = View.Details, Dock = DockStyle.Fill };
            list.Columns.Add("A");
            for (int i = 0; i < 5; i++)
                list.Items.Add("item " + i);
            form.Controls.Add(list);
            form.Show();
            int raised = 0;
            list.SelectedIndexChanged += (s, e) => raised++;

            // Five selections in a row form one burst, so after 400 ms of pumping the handler has
            // heard exactly one SelectedIndexChanged.
            for (int i = 0; i < 5; i++)
                list.Items[i].Selected = true;
            Pump(400);

            Assert.Equal(1, raised);
        }
    }

    [Fact]
    public void SortIconMovesToTheSortedColumn()
    {
        using (var form = new Form())
        {
            var list = new WFListView { View = View.Details };
            list.Columns.Add("A");
            list.Columns.Add("B");
            form.Controls.Add(list);
            form.Show();

            // Each call leaves the arrow only on the given column and clears it from the other;
            // SortOrder.None clears it everywhere.
            list.SetSortIcon(0, SortOrder.Ascending);
            Assert.Equal(new[] { WFListView.HDITEM.Format.SortUp, None }, Formats(list));
            list.SetSortIcon(1, SortOrder.Descending);
            Assert.Equal(new[] { None, WFListView.HDITEM.Format.SortDown }, Formats(list));
            list.SetSortIcon(1, SortOrder.Ascending);
            Assert.Equal(new[] { None, WFListView.HDITEM.Format.SortUp }, Formats(list));
            list.SetSortIcon(1, SortOrder.None);
            Assert.Equal(new[] { None, None }, Formats(list));
        }
    }

    /// <summary>
    /// Names the empty flag set, for a header column with no sort arrow.
    /// </summary>
    const WFListView.HDITEM.Format None = 0;

    static WFListView.HDITEM.Format[] Formats(WFListView list)
    {
        // LVM_GETHEADER returns the header control's handle, and HDM_GETITEM is then sent to it
        // once per column.
        var header = new IntPtr(WFListView.SendMessage(list.Handle, WFListView.LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero));
        return Enumerable.Range(0, list.Columns.Count).Select(i =>
        {
            // Only the format mask is set, so HDM_GETITEM fills in just fmt.
            var hdr = new WFListView.HDITEM { mask = WFListView.HDITEM.Mask.Format };
            WFListView.SendMessage(header, WFListView.HDM_GETITEM, i, ref hdr);
            return hdr.fmt;
        }).ToArray();
    }

    [Fact]
    public void ListViewOverlayAndThemeCallsSucceed()
    {
        using (var list = new WFListView())
        using (var images = new ImageList())
        {
            images.Images.Add(new Bitmap(16, 16));
            list.Items.Add("a");

            // MAKELONG puts 10 in the low word (0x000A) and 20 in the high word (0x0014).
            // INDEXTOOVERLAYMASK shifts the overlay index left by 8, so 2 gives 0x200.
            Assert.Equal(0x0014000A, list.MAKELONG(10, 20));
            Assert.Equal(0x200u, list.INDEXTOOVERLAYMASK(2));
            Assert.True(list.SetOverlayImage(images, 0, 1));
            Assert.True(list.SetItemState(0, 1));
            // SetWindowTheme returns an HRESULT, and 0 is S_OK.
            Assert.Equal(0, list.SetWindowTheme());
            list.SetIconSpacing(10, 20);
        }
    }

    class Tree : WFTreeView
    {
        public void Press(Keys key) => OnKeyDown(new KeyEventArgs(key));
    }

    [Fact]
    public void LazyTreeReportsKeyboardMovesOnceAfterPause()
    {
        using (var form = new Form())
        {
            var tree = new Tree { LazySelection = true, Dock = DockStyle.Fill };
            for (int i = 0; i < 3; i++)
                tree.Nodes.Add("node " + i);
            form.Controls.Add(tree);
            form.Show();
            var reported = new System.Collections.Generic.List<string>();
            tree.AfterSelect += (s, e) => reported.Add(e.Node.Text);

            // A selection set in code is reported at once.
            tree.SelectedNode = tree.Nodes[1];
            Assert.Equal(new[] { "node 1" }, reported);

            // After a key press, selection changes are held back, so moving to node 0 and then
            // node 2 reports nothing yet.
            tree.Press(Keys.Up);
            tree.SelectedNode = tree.Nodes[0];
            tree.SelectedNode = tree.Nodes[2];
            Assert.Single(reported);
            // Once the pause has passed, only the last node of the burst, node 2, is reported.
            Pump(900);

            Assert.Equal(new[] { "node 1", "node 2" }, reported);
            // No node is highlighted as a drop target outside a drag.
            Assert.Null(tree.GetDropHilightItem());
            tree.LazySelection = false;
            Assert.False(tree.LazySelection);
        }
    }

    [Fact]
    public void CueTextTreatsBlankAsNone()
    {
        using (var box = new WFTextBox())
        {
            box.CueText = "Szukaj";
            box.CueVisible = WFTextBox.CueType.Allways;
            Assert.Equal("Szukaj", box.CueText);
            Assert.Equal(WFTextBox.CueType.Allways, box.CueVisible);

            // Text that is only blank is stored as no cue at all.
            box.CueText = "   ";
            Assert.Null(box.CueText);
        }
    }

    class NumBox : WFNumTextBox
    {
        public void Validate() => OnValidating(new CancelEventArgs());
    }

    [Fact]
    public void NumBoxRefusesLimitsOutOfOrderOrNegative()
    {
        using (var box = new NumBox())
        {
            box.MaxValue = 10;
            // The minimum may not exceed the maximum or be negative, and the maximum may not drop
            // below the minimum.
            Assert.Throws<ArgumentOutOfRangeException>(() => box.MinValue = 11);
            Assert.Throws<ArgumentOutOfRangeException>(() => box.MinValue = -1);
            box.MinValue = 5;
            Assert.Throws<ArgumentOutOfRangeException>(() => box.MaxValue = 4);
            Assert.Throws<ArgumentOutOfRangeException>(() => box.Value = 11);
            // Raising the minimum to 5 also raised the shown number to 5, and the rejected 11 left
            // it there.
            Assert.Equal("5", box.Text);

            // A maximum above the int range holds numbers above it too.
            box.MaxValue = 5000000000m;
            // 3000000000 is above int.MaxValue (2147483647), yet it is valid under the raised
            // maximum and reads back exactly as a decimal.
            box.Text = "3000000000";
            Assert.True(box.IsValid);
            Assert.Equal(3000000000m, box.Value);
        }
    }

    [Theory]
    [InlineData("", "2", true)]
    [InlineData("1", "2", true)]
    [InlineData("75", "50", true)]
    [InlineData("99999999999999999999999999999999", "50", true)]
    [InlineData("7", "7", true)]
    public void NumBoxClampsOnValidation(string typed, string settled, bool valid)
    {
        using (var box = new NumBox())
        {
            // With limits 2..50, empty or out-of-range text stays invalid until validation clamps
            // it: empty and 1 go up to 2, and 75 comes down to 50.
            box.MaxValue = 50;
            box.MinValue = 2;
            box.Text = typed;
            // Before Validating, only the in-range 7 counts as valid.
            Assert.Equal(typed == "7", box.IsValid);

            // Validating replaces the text with the clamped value. Even 32 nines, which are beyond
            // decimal's largest value, settle to 50.
            box.Validate();

            Assert.Equal(settled, box.Text);
            Assert.Equal(valid, box.IsValid);
            Assert.Equal(decimal.Parse(settled), box.Value);
        }
    }

    [Fact]
    public void EventLoggerWritesMessagesAndErrors()
    {
        // A fresh source name keeps entries from earlier runs out of the list read below.
        string source = "Test" + Guid.NewGuid().ToString("N");
        using (var logger = new EventLogger(source))
        {
            logger.WriteLog("Start");
            logger.WriteLog(new Exception("Zewnętrzny", new Exception("Wewnętrzny")));
            // An exception with an empty message writes no entry, which is why only two entries
            // are expected.
            logger.WriteLog(new Exception(""));
        }

        using (var log = new EventLog(LogSource.EventLog, "."))
        {
            var mine = log.Entries.Cast<EventLogEntry>().Where(e => e.Source == source).ToList();
            // An exception's message is written with its inner message on the next line as an
            // Error entry, while plain text becomes Information.
            Assert.Equal(new[] { "Start", "Zewnętrzny" + Environment.NewLine + "Wewnętrzny" }, mine.Select(e => e.Message));
            Assert.Equal(new[] { EventLogEntryType.Information, EventLogEntryType.Error }, mine.Select(e => e.EntryType).ToArray());
        }
    }

    class Designer : WFDatePickerDesigner
    {
        public void Filter(IDictionary properties) => PreFilterProperties(properties);
    }

    [Fact]
    public void DatePickerDesignerHidesMaskAndText()
    {
        var properties = new Hashtable { { "Mask", 1 }, { "Text", 2 }, { "Value", 3 } };

        new Designer().Filter(properties);

        // PreFilterProperties removes Mask and Text from the designer's property list and keeps
        // the rest.
        Assert.False(properties.Contains("Mask") || properties.Contains("Text"));
        Assert.True(properties.Contains("Value"));
    }

    [Fact]
    public void InputHandlerHoldsOneView()
    {
        var handler = new WFInputHandler<Control>();
        var first = new Control();
        var second = new Control();

        handler.Subscribe(first);
        // Subscribing a second view replaces the first rather than adding to it.
        handler.Subscribe(second);
        Assert.Same(second, handler.AssociatedView);
        handler.Unsubscribe();
        Assert.Null(handler.AssociatedView);
    }
}
