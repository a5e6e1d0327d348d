/*
 * Base for view input handlers. It holds the one view a handler is attached to and detaches from
 * any earlier view before taking a new one. It also lets subclasses test pressed mouse buttons
 * against RequiredModifiers.
 */
using System;
using System.Windows.Forms;

namespace Leptonica.WinControls
{
	public abstract class LeptViewInputHandler : IViewInputHandler<LeptView>
	{
		protected LeptViewInputHandler()
		{ }

		public LeptView AssociatedView { get; private set; }

		public virtual Keys OptionalModifiers { get; set; }

		public virtual Keys RequiredModifiers { get; set; }

		public virtual void Subscribe(LeptView view)
		{
			if (this.AssociatedView != null)
				this.Unsubscribe();
			this.AssociatedView = view;
		}

		public virtual void Unsubscribe()
		{
			this.AssociatedView = null;
		}

		protected bool CheckKeys(MouseButtons buttons)
		{
			// With no required buttons set, every press fails, so handlers gated on this check
			// never activate.
			if (this.RequiredModifiers == Keys.None)
				return false;

			Keys keys = Keys.None;

			if (buttons.HasFlag(MouseButtons.Left)) keys |= Keys.LButton;
			if (buttons.HasFlag(MouseButtons.Middle)) keys |= Keys.MButton;
			if (buttons.HasFlag(MouseButtons.Right)) keys |= Keys.RButton;
			if (buttons.HasFlag(MouseButtons.XButton1)) keys |= Keys.XButton1;
			if (buttons.HasFlag(MouseButtons.XButton2)) keys |= Keys.XButton2;

			// For example, RequiredModifiers set to Keys.LButton passes a left-button press.
			return keys.HasFlag(this.RequiredModifiers);
		}

		protected bool IsProcessed(EventArgs args)
		{
			return false;
		}

		protected void SetProcessed(EventArgs args, bool processed)
		{
		}
	}
}
