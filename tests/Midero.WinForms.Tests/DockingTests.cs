/*
 * Checks the dock bars and the frame's layout helper on a real DockPanel. The panel uses a plain
 * theme and fills a WFFrame subclass that exposes InitLayout.
 */
using System.Drawing;
using System.Windows.Forms;
using Midero.WinForms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

public class DockingTests
{
    class Frame : WFFrame
    {
        public readonly DockPanel Panel = new DockPanel { Dock = DockStyle.Fill, Theme = new PlainDockTheme.PlainTheme() };

        public Frame()
        {
            Controls.Add(Panel);
        }

        public void Layout(double portion) => InitLayout(Panel, portion);
    }

    [Fact]
    public void DockBarTogglesAndItsPaneTakesUiFont()
    {
        using (var frame = new Frame())
        {
            frame.Show();
            var bar = new WFDockBar { Text = "Nawigacja" };
            bar.Show(frame.Panel, DockState.DockLeft);

            Assert.Same(Globals.uiFont, bar.Font);
            Assert.Same(Globals.uiFont, bar.Pane.Font);

            var other = new WFDockBar { Text = "Inny" };
            // The second bar joins the first bar's pane, so hiding the first leaves the other as
            // active content. Toggling back makes the first bar active again and gives it focus.
            other.Show(bar.Pane, null);
            bar.Toggle();
            Assert.True(bar.IsHidden);
            Assert.Same(other, other.Pane.ActiveContent);
            bar.Toggle();
            Assert.False(bar.IsHidden);
            Assert.Same(bar, bar.Pane.ActiveContent);
            Assert.True(bar.ContainsFocus);
        }
    }

    [Fact]
    public void InitLayoutSetsDockPortionsAndFloatBounds()
    {
        using (var frame = new Frame())
        {
            frame.Show();
            new WFDockBar { Text = "Pływający" }.Show(frame.Panel, DockState.Float);

            // InitLayout gives all four docking edges the same portion, 0.3 here, and sets the
            // floating window's bounds to 300x300 at the origin.
            frame.Layout(0.3);

            Assert.Equal(new[] { 0.3, 0.3, 0.3, 0.3 }, new[] { frame.Panel.DockLeftPortion, frame.Panel.DockRightPortion, frame.Panel.DockTopPortion, frame.Panel.DockBottomPortion });
            Assert.Equal(new Rectangle(0, 0, 300, 300), Assert.Single(frame.Panel.FloatWindows).Bounds);
        }
    }
}
