/*
 * Draws a rubber-band rectangle while the mouse is dragged over a LeptView and reports it through
 * OnSelection on release. A press records the origin. Each move erases the previous reversible
 * frame by drawing it again, then draws a new one. Release erases the last frame and raises the
 * event.
 */
using System;

using System.Drawing;
using System.Windows.Forms;

namespace Leptonica.WinControls
{
	public class SelectToolInputHandler : LeptViewInputHandler
	{
		#region Public Events

		public event EventHandler OnSelection;

		#endregion

		#region Public Members

		/// <summary>
		/// Held in screen coordinates, since it is the rectangle DrawReversibleRectangle returns.
		/// </summary>
		public Rectangle rcSelection;

		#endregion

		#region Private Members

		bool bHaveMouse = false;

		Point ptOriginal = Point.Empty;
		Point ptLast = Point.Empty;

		#endregion

		#region Constructor

		public SelectToolInputHandler()
		{
		}

		#endregion

		#region Public Methods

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

		#endregion

		#region Private Methods

		/// <summary>
		/// Orders the corners so width and height are never negative: p1 (50,40) and p2 (10,60)
		/// give X 10, width 40, Y 40 and height 20, offset by the view's screen position. Drawing
		/// the same frame twice erases it.
		/// </summary>
		Rectangle DrawReversibleRectangle(Point p1, Point p2)
		{
			Rectangle rcw = new Rectangle();

			LeptView view = this.AssociatedView;
			p1 = view.PointToScreen(p1);
			p2 = view.PointToScreen(p2);

			if (p1.X < p2.X)
			{
				rcw.X = p1.X;
				rcw.Width = p2.X - p1.X;
			}
			else
			{
				rcw.X = p2.X;
				rcw.Width = p1.X - p2.X;
			}
			if (p1.Y < p2.Y)
			{
				rcw.Y = p1.Y;
				rcw.Height = p2.Y - p1.Y;
			}
			else
			{
				rcw.Y = p2.Y;
				rcw.Height = p1.Y - p2.Y;
			}

			ControlPaint.DrawReversibleFrame(rcw, Color.Red, FrameStyle.Dashed);

			return rcw;
		}

		void OnMouseDown(object sender, MouseEventArgs e)
		{
			this.bHaveMouse = true;

			this.ptOriginal.X = e.X;
			this.ptOriginal.Y = e.Y;
			// Cleared so the first move has no old frame to erase.
			this.ptLast = Point.Empty;
		}

		void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (!bHaveMouse)
				return;

			Point ptCurr = new Point(e.X, e.Y);

			if (!ptLast.IsEmpty)
				DrawReversibleRectangle(ptOriginal, ptLast);

			ptLast = ptCurr;
			rcSelection = DrawReversibleRectangle(ptOriginal, ptCurr);
		}

		/// <summary>
		/// Fires on every release, even with no drag, and rcSelection then keeps its earlier value.
		/// </summary>
		void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (!ptLast.IsEmpty)
			{
				rcSelection = DrawReversibleRectangle(ptOriginal, ptLast);
			}

			bHaveMouse = false;
			ptLast = Point.Empty;
			ptOriginal = Point.Empty;

			// Raise a selection event
			OnSelection?.Invoke(this, EventArgs.Empty);
		}

		#endregion
}
}
