/*
 * Exercises the LeptView image control inside a shown form. Each test loads a generated 400x300
 * PNG through Shown, which sets the view size and scale mode and then the image. The test then
 * reads the inner picture's size, the scale, pixels or scroll positions. Mouse input goes through
 * the View subclass, which calls the protected mouse handlers directly, so subscribed hand and
 * select tools react as they would to real events. xUnit makes a new instance per test, so each
 * test gets its own temp file, form and view, and Dispose removes them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Leptonica;
using Leptonica.WinControls;
using Xunit;

public class LeptViewTests : IDisposable
{
    /// <summary>
    /// A fresh GUID name keeps repeated or concurrent runs from sharing one file.
    /// </summary>
    readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
    readonly Form form = new Form { ClientSize = new Size(800, 600) };
    readonly View view = new View();

    /// <summary>A view whose mouse events a test can raise.</summary>
    public class View : LeptView
    {
        /// <summary>
        /// Down and Up pass a click count of 1 and Move passes 0. The button defaults to Left, so a
        /// Move without a Down still reports a held left button.
        /// </summary>
        public void Down(int x, int y, MouseButtons button = MouseButtons.Left) => OnMouseDown(new MouseEventArgs(button, 1, x, y, 0));
        public void Move(int x, int y, MouseButtons button = MouseButtons.Left) => OnMouseMove(new MouseEventArgs(button, 0, x, y, 0));
        public void Up(int x, int y, MouseButtons button = MouseButtons.Left) => OnMouseUp(new MouseEventArgs(button, 1, x, y, 0));
    }

    public LeptViewTests()
    {
        using (var bmp = new Bitmap(400, 300))
        {
            using (var g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                // The top-left 200x150 quarter is solid black and the rest starts white.
                g.FillRectangle(Brushes.Black, 0, 0, 200, 150);
                // One-pixel stripes on the right: sampling keeps black or white, smoothing greys.
                for (int x = 200; x < 400; x += 2)
                    g.DrawLine(Pens.Black, x, 0, x, 300);
            }
            bmp.Save(file, System.Drawing.Imaging.ImageFormat.Png);
        }
        // Showing the form creates the window handles, so layout and scrolling behave as they do
        // on screen.
        form.Controls.Add(view);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        File.Delete(file);
    }

    Size Shown(Size viewSize, ScaleMode mode)
    {
        // Size and mode go in first, and assigning Image then lays the picture out under them;
        // pict.Size is the size actually shown.
        view.Size = viewSize;
        view.ScaleMode = mode;
        view.Image = new LeptImage(file);
        return view.pict.Size;
    }

    [Fact]
    public void ShowsImageInEachScaleMode()
    {
        // Scroll bar sizes come from the system, so the expected sizes follow the desktop's
        // metrics.
        int h = SystemInformation.HorizontalScrollBarHeight, v = SystemInformation.VerticalScrollBarWidth;

        // ActualSize ignores the view, so a 200x100 view still shows 400x300. For FitHeight below
        // with h=17, the height is 300-17=283 and the width is 400*283/300=377 after integer
        // division.
        Assert.Equal(new Size(400, 300), Shown(new Size(200, 100), ScaleMode.ActualSize));
        // FitHeight: too wide for the view, so refitted to the height left by the scroll bar.
        Assert.Equal(new Size(400 * (300 - h) / 300, 300 - h), Shown(new Size(200, 300), ScaleMode.FitHeight));
        // A 600-wide view has room for the 400-pixel width, so no scroll bar appears and the image
        // stays unscaled.
        Assert.Equal(new Size(400, 300), Shown(new Size(600, 300), ScaleMode.FitHeight));
        // In a 400x200 view the fitted height overflows, so the vertical bar takes v from the
        // width. With v=17 the width is 383 and the height is 300*383/400=287.
        Assert.Equal(new Size(400 - v, 300 * (400 - v) / 400), Shown(new Size(400, 200), ScaleMode.FitWidth));
        // Scaled to 200 wide, the image is 150 high, which fits in 300, so no bar is subtracted.
        Assert.Equal(new Size(200, 150), Shown(new Size(200, 300), ScaleMode.FitWidth));
        // FitPage keeps the aspect: the narrower side of the view decides.
        Assert.Equal(new Size(400, 300), Shown(new Size(400, 400), ScaleMode.FitPage));
        // The factors are 600/400=1.5 and 150/300=0.5; the smaller factor 0.5 wins, giving
        // 200x150.
        Assert.Equal(new Size(200, 150), Shown(new Size(600, 150), ScaleMode.FitPage));
    }

    [Fact]
    public void ReportsEffectiveScaleAndSwitchesToByScale()
    {
        int changes = 0;
        view.ViewSettingsChanged += (s, e) => changes++;
        Shown(new Size(200, 300), ScaleMode.FitWidth);
        // FitWidth into 200 pixels halves the 400-pixel image, and Scale reports that factor on
        // both axes.
        Assert.Equal(new SizeF(0.5f, 0.5f), view.Scale);

        // Setting Scale directly switches the mode to ByScale and allows separate x and y factors:
        // 400*0.25=100 and 300*0.5=150.
        view.Scale = new SizeF(0.25f, 0.5f);

        Assert.Equal(ScaleMode.ByScale, view.ScaleMode);
        Assert.Equal(new Size(100, 150), view.pict.Size);
        Assert.Equal(2, changes);
        // Setting the same value again raises no ViewSettingsChanged, so the count stays at 2.
        view.Scale = new SizeF(0.25f, 0.5f);
        Assert.Equal(2, changes);
    }

    [Fact]
    public void ResizingRefitsAndSmoothingRedraws()
    {
        Shown(new Size(200, 300), ScaleMode.FitWidth);
        // Pixel (150,100) of the half-size picture comes from image point (300,200), inside the
        // striped half, where plain sampling can only give black or white.
        int sampled = ((Bitmap)view.pict.Image).GetPixel(150, 100).R;

        view.Smoothing = true;
        int smoothed = ((Bitmap)view.pict.Image).GetPixel(150, 100).R;
        // Narrowing the view to 100 makes FitWidth refit to a quarter of the image, 100x75.
        view.Width = 100;

        Assert.Equal(new Size(100, 75), view.pict.Size);
        Assert.Contains(sampled, new[] { 0, 255 });
        // Smoothing blends the stripes into a grey well away from both extremes.
        Assert.InRange(smoothed, 64, 192);
    }

    [Fact]
    public void NewImageDisposesTheOld()
    {
        Shown(new Size(200, 300), ScaleMode.ActualSize);
        var old = view.Image;

        view.Image = new LeptImage(file);

        // A width of 0 on the replaced image is taken as proof that the assignment disposed it.
        Assert.Equal(0, old.Width);
        Assert.Equal(400, view.Image.Width);
    }

    [Fact]
    public void HandToolScrollsWhileDraggingWithinRange()
    {
        // A 200x150 view of a 400x300 image at actual size needs both scroll bars. PerformLayout
        // sets their ranges before any dragging.
        Shown(new Size(200, 150), ScaleMode.ActualSize);
        view.PerformLayout();
        // Keys.LButton as the required modifier makes the tool act only while the left button is
        // held.
        var hand = new HandToolInputHandler { RequiredModifiers = Keys.LButton };
        hand.Subscribe(view);

        // A move with no preceding Down does not scroll, even though it reports the left button.
        view.Move(50, 50);
        Assert.Equal(0, view.HorizontalScroll.Value);

        view.Down(100, 100);
        // Dragging from (100,100) to (90,95) raises the scroll values by the 10 and 5 pixels the
        // mouse moved left and up.
        view.Move(90, 95);
        Assert.Equal(10, view.HorizontalScroll.Value);
        Assert.Equal(5, view.VerticalScroll.Value);
        // Far drags are clamped: a leftward one to Maximum, a rightward one to Minimum.
        view.Move(-1000, 95);
        Assert.Equal(view.HorizontalScroll.Maximum, view.HorizontalScroll.Value);
        view.Move(5000, 95);
        Assert.Equal(view.HorizontalScroll.Minimum, view.HorizontalScroll.Value);
        view.Up(5000, 95);

        // After Up the drag is over, so further moves leave the scroll value where it was.
        view.Move(4000, 95);
        Assert.Equal(view.HorizontalScroll.Minimum, view.HorizontalScroll.Value);
        hand.Unsubscribe();
        Assert.Null(hand.AssociatedView);
    }

    [Fact]
    public void SelectToolGivesNormalizedRectangleOnRelease()
    {
        // View and image are both 400x300, so no scrolling offsets the coordinates.
        Shown(new Size(400, 300), ScaleMode.ActualSize);
        var select = new SelectToolInputHandler();
        select.Subscribe(view);
        int selections = 0;
        select.OnSelection += (s, e) => selections++;

        view.Down(50, 40);
        // No selection event is raised while the button is still held.
        view.Move(30, 50);
        view.Move(10, 60);
        Assert.Equal(0, selections);
        view.Up(10, 60);

        Point origin = view.PointToScreen(Point.Empty);
        // Down at (50,40) and Up at (10,60) give a rectangle normalised to left 10, top 40, 40
        // wide and 20 high, in screen coordinates.
        Assert.Equal(new Rectangle(origin.X + 10, origin.Y + 40, 40, 20), select.rcSelection);
        Assert.Equal(1, selections);
    }

    class Handler : LeptViewInputHandler
    {
        public bool Check(MouseButtons buttons) => CheckKeys(buttons);
    }

    [Fact]
    public void CheckKeysNeedsEveryRequiredButton()
    {
        var handler = new Handler();
        // With no RequiredModifiers set, the left button alone does not pass.
        Assert.False(handler.Check(MouseButtons.Left));

        handler.RequiredModifiers = Keys.LButton | Keys.RButton;
        Assert.False(handler.Check(MouseButtons.Left));
        // Every required button must be down, and an extra Middle button does not stop the check.
        Assert.True(handler.Check(MouseButtons.Left | MouseButtons.Right | MouseButtons.Middle));
    }
}
