/*
 * Lets the user pan a LeptView by dragging. A press that passes CheckKeys while either scroll bar
 * is visible records the point and shows the hand cursor. Each move then scrolls both bars by the
 * pointer's travel since the last event, and release restores the default cursor and clears the
 * point. Subscribe must be called before any of this can happen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Leptonica.WinControls
{
	public class HandToolInputHandler : LeptViewInputHandler
	{
		private Point pos = Point.Empty;

		public HandToolInputHandler()
		{
			this.Cursor = Cursors.Hand;
		}

		public Cursor Cursor { get; set; }

		public override void Subscribe(LeptView view)
		{
			base.Subscribe(view);

			if (view != null)
			{
				view.MouseDown += OnMouseDown;
				view.MouseMove += OnMouseMove;
				view.MouseUp += OnMouseUp;
			}
		}

		public override void Unsubscribe()
		{
			LeptView view = this.AssociatedView;
			if (view != null)
			{
				view.MouseDown -= OnMouseDown;
				view.MouseMove -= OnMouseMove;
				view.MouseUp -= OnMouseUp;
			}

			base.Unsubscribe();
		}

		/// <summary>
		/// Clamps to the bar's range before assigning, so Value 90, offset 20 and Maximum 100 give
		/// 100.
		/// </summary>
		void ScrollBy(ScrollProperties sp, int offset)
		{
			int newValue = sp.Value + offset;
			if (newValue < sp.Minimum)
				newValue = sp.Minimum;
			if (newValue > sp.Maximum)
				newValue = sp.Maximum;
			if (newValue != sp.Value)
				sp.Value = newValue;
		}

		void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (CheckKeys(e.Button))
			{
				if (AssociatedView.HorizontalScroll.Visible || AssociatedView.VerticalScroll.Visible)
				{
					AssociatedView.Cursor = this.Cursor;
					this.pos = e.Location;
				}
			}
		}

		void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (this.pos.IsEmpty)
				return;

			LeptView view = AssociatedView;

			// Previous minus current: dragging right by 10 pixels gives -10, which lowers the
			// scroll value so the content follows the pointer.
			int x = this.pos.X - e.X;
			if (x != 0)
				this.ScrollBy(view.HorizontalScroll, x);

			int y = this.pos.Y - e.Y;
			if (y != 0)
				this.ScrollBy(view.VerticalScroll, y);

			view.PerformLayout();
			view.Update();

			this.pos = e.Location;
		}

		void OnMouseUp(object sender, MouseEventArgs e)
		{
			AssociatedView.Cursor = Cursors.Default;

			this.pos = Point.Empty;
		}
	}
}
