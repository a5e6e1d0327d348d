namespace Leptonica.WinControls
{
	/// <summary>
	/// Interface for input handler that allows to override/add user interaction to WinControls
	/// </summary>
	public interface IViewInputHandler<T> where T : System.Windows.Forms.Control
	{
		T AssociatedView { get; }

		/// <summary>
		/// Unsubscribe detaches from the current AssociatedView.
		/// </summary>
		void Subscribe(T view);

		void Unsubscribe();
	}
}
