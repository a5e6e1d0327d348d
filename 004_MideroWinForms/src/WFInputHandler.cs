/*
 * Base input handler holding one attached control between Subscribe and Unsubscribe; both are
 * virtual for subclasses to extend.
 */
namespace Midero.WinForms
{
    using System.Windows.Forms;

    public class WFInputHandler<T> where T : Control
    {
        public T AssociatedView { get; private set; }

        public virtual void Subscribe(T view)
        {
            this.AssociatedView = view;
        }

        public virtual void Unsubscribe()
        {
            this.AssociatedView = null;
        }
    }
}
