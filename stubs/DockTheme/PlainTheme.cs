// Stand-in for a DockPanelSuite theme. DockPanelSuite 3.1.1 shows no DockContent until
// DockPanel.Theme is set to a theme whose Extender has every factory, and its theme packages are
// not served. This plain theme creates the library's own public classes where it has them and
// the smallest subclasses of its abstract bases elsewhere, painting plain text and rectangles.
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PlainDockTheme
{
    public class PlainTheme : ThemeBase
    {
        public PlainTheme()
        {
            var factories = new Factories();
            Extender.DockPaneFactory = factories;
            Extender.FloatWindowFactory = factories;
            Extender.DockWindowFactory = factories;
            Extender.AutoHideWindowFactory = factories;
            Extender.DockPaneSplitterControlFactory = factories;
            Extender.WindowSplitterControlFactory = factories;
            Extender.DockIndicatorFactory = factories;
            Extender.DockPaneStripFactory = factories;
            Extender.DockPaneCaptionFactory = factories;
            Extender.AutoHideStripFactory = factories;
            Extender.DockOutlineFactory = factories;
            Extender.PaneIndicatorFactory = factories;
            Extender.PanelIndicatorFactory = factories;
        }
    }

    class Factories : DockPanelExtender.IDockPaneFactory, DockPanelExtender.IFloatWindowFactory, DockPanelExtender.IDockWindowFactory,
        DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
        DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
        DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IPaneIndicatorFactory,
        DockPanelExtender.IPanelIndicatorFactory
    {
        public DockPane CreateDockPane(IDockContent content, DockState visibleState, bool show) => new Pane(content, visibleState, show);
        public DockPane CreateDockPane(IDockContent content, FloatWindow floatWindow, bool show) => new Pane(content, floatWindow, show);
        public DockPane CreateDockPane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) => new Pane(content, previousPane, alignment, proportion, show);
        public DockPane CreateDockPane(IDockContent content, Rectangle floatWindowBounds, bool show) => new Pane(content, floatWindowBounds, show);
        public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane) => new Float(dockPanel, pane);
        public FloatWindow CreateFloatWindow(DockPanel dockPanel, DockPane pane, Rectangle bounds) => new Float(dockPanel, pane, bounds);
        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) => new Window(dockPanel, dockState);
        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new DockPanel.AutoHideWindowControl(panel);
        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new DockPane.SplitterControlBase(pane);
        public SplitterBase CreateSplitterControl(ISplitterHost host) => new SplitterBase();
        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) => new DockPanel.DockDragHandler.DockIndicator(dockDragHandler);
        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new Strip(pane);
        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new Caption(pane);
        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new AutoHide(panel);
        public DockOutlineBase CreateDockOutline() => new Outline();
        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new PaneIndicator();
        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new PanelIndicator(style);
    }

    class Pane : DockPane
    {
        public Pane(IDockContent content, DockState visibleState, bool show) : base(content, visibleState, show) { }
        public Pane(IDockContent content, FloatWindow floatWindow, bool show) : base(content, floatWindow, show) { }
        public Pane(IDockContent content, DockPane previousPane, DockAlignment alignment, double proportion, bool show) : base(content, previousPane, alignment, proportion, show) { }
        public Pane(IDockContent content, Rectangle floatWindowBounds, bool show) : base(content, floatWindowBounds, show) { }
    }

    class Float : FloatWindow
    {
        public Float(DockPanel dockPanel, DockPane pane) : base(dockPanel, pane) { }
        public Float(DockPanel dockPanel, DockPane pane, Rectangle bounds) : base(dockPanel, pane, bounds) { }
    }

    class Window : DockWindow
    {
        public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
    }

    /// <summary>The pane's tabs, left to right, each its content's tab text in a rectangle.</summary>
    class Strip : DockPaneStripBase
    {
        public Strip(DockPane pane) : base(pane) { }

        protected override int MeasureHeight() => Font.Height + 6;

        protected override Rectangle GetTabBounds(Tab tab)
        {
            int x = 0;
            foreach (Tab t in Tabs)
            {
                int width = TextRenderer.MeasureText(t.Content.DockHandler.TabText ?? "", Font).Width + 8;
                if (t == tab)
                    return new Rectangle(x, 0, width, Height);
                x += width;
            }
            return Rectangle.Empty;
        }

        protected override int HitTest(Point point)
        {
            for (int i = 0; i < Tabs.Count; i++)
                if (GetTabBounds(Tabs[i]).Contains(point))
                    return i;
            return -1;
        }

        /// <summary>
        /// This does nothing in the stub, so a tab beyond the strip's width stays clipped and is
        /// never scrolled into view, whereas DockPanelSuite's own themes bring the active tab into
        /// view.
        /// </summary>
        protected override void EnsureTabVisible(IDockContent content) { }

        public override GraphicsPath GetOutline(int index)
        {
            var path = new GraphicsPath();
            path.AddRectangle(RectangleToScreen(GetTabBounds(Tabs[index])));
            return path;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            foreach (Tab tab in Tabs)
            {
                Rectangle r = GetTabBounds(tab);
                if (tab.Content == DockPane.ActiveContent)
                    e.Graphics.FillRectangle(SystemBrushes.Window, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, tab.Content.DockHandler.TabText, Font, r, SystemColors.ControlText);
            }
        }
    }

    /// <summary>The pane's caption: its text on a plain bar.</summary>
    class Caption : DockPaneCaptionBase
    {
        public Caption(DockPane pane) : base(pane) { }

        protected override int MeasureHeight() => Font.Height + 4;

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(DockPane.IsActivated ? SystemBrushes.ActiveCaption : SystemBrushes.InactiveCaption, ClientRectangle);
            TextRenderer.DrawText(e.Graphics, DockPane.CaptionText, Font, ClientRectangle, SystemColors.ControlText, TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// The auto-hide strip, with no tabs of its own. DockPanel lays it over its whole client area
    /// and clips it to its strips with a Region, which Mono ignores, so it keeps no size.
    /// </summary>
    class AutoHide : AutoHideStripBase
    {
        public AutoHide(DockPanel panel) : base(panel) { }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) => base.SetBoundsCore(x, y, 0, 0, specified);

        protected override int MeasureHeight() => Font.Height + 6;

        /// <summary>
        /// No auto-hidden content gets a tab here, and HitTest gives null, so auto-hidden content
        /// can't be brought back from the strip. The library's themes draw a clickable tab for each
        /// auto-hidden content.
        /// </summary>
        protected override Rectangle GetTabBounds(Tab tab) => Rectangle.Empty;

        protected override IDockContent HitTest(Point point) => null;
    }

    /// <summary>Shows where a dragged content would go as a plain frame over its target.</summary>
    class Outline : DockOutlineBase
    {
        readonly Form frame = new Form
        {
            FormBorderStyle = FormBorderStyle.None,
            ShowInTaskbar = false,
            StartPosition = FormStartPosition.Manual,
            BackColor = SystemColors.ActiveCaption,
            Opacity = 0.5,
        };

        /// <summary>
        /// The frame covers the whole target's client area, or the float bounds when DockTo is
        /// null, whatever side the content would dock to. The library's own outline marks only the
        /// part the content would take.
        /// </summary>
        protected override void OnShow()
        {
            frame.Bounds = DockTo == null ? FloatWindowBounds : DockTo.RectangleToScreen(DockTo.ClientRectangle);
            frame.Show();
        }

        protected override void OnClose() => frame.Hide();
    }

    /// <summary>A square that answers its own dock style when the pointer is over it.</summary>
    class PanelIndicator : Control, DockPanel.IPanelIndicator
    {
        readonly DockStyle style;

        public PanelIndicator(DockStyle style)
        {
            this.style = style;
            Size = new Size(24, 24);
        }

        public DockStyle Status { get; set; }

        public DockStyle HitTest(Point pt) => Visible && ClientRectangle.Contains(PointToClient(pt)) ? style : DockStyle.None;

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.FillRectangle(Status == style ? SystemBrushes.Highlight : SystemBrushes.Control, ClientRectangle);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }

    /// <summary>A 3x3 grid of squares: the edges dock to that side of the pane, the centre fills it.</summary>
    class PaneIndicator : Control, DockPanel.IPaneIndicator
    {
        const int Cell = 24;

        public PaneIndicator()
        {
            Size = new Size(3 * Cell, 3 * Cell);
        }

        public DockStyle Status { get; set; }

        public GraphicsPath DisplayingGraphicsPath
        {
            get
            {
                var path = new GraphicsPath();
                path.AddRectangle(ClientRectangle);
                return path;
            }
        }

        static readonly DockStyle[,] grid =
        {
            { DockStyle.None, DockStyle.Top, DockStyle.None },
            { DockStyle.Left, DockStyle.Fill, DockStyle.Right },
            { DockStyle.None, DockStyle.Bottom, DockStyle.None },
        };

        public DockStyle HitTest(Point pt)
        {
            Point p = PointToClient(pt);
            return Visible && ClientRectangle.Contains(p) ? grid[p.Y / Cell, p.X / Cell] : DockStyle.None;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < 3; col++)
                    if (grid[row, col] != DockStyle.None)
                    {
                        var r = new Rectangle(col * Cell, row * Cell, Cell - 1, Cell - 1);
                        e.Graphics.FillRectangle(Status == grid[row, col] ? SystemBrushes.Highlight : SystemBrushes.Control, r);
                        e.Graphics.DrawRectangle(SystemPens.ControlDark, r);
                    }
        }
    }
}
