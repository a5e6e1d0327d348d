// Stand-in for the host product's plug-in contract and data (Midero.InvoiceDigitizer.Models.DB),
// which can't be had: only what the plug-ins call. The host keeps its boxes in BoxStore.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Midero.InvoiceDigitizer.Models.DB
{
    public class Box
    {
        public int Id { get; set; }
    }

    public class ExpInfo
    {
        public string Key { get; set; }
        public string Display { get; set; }
        public bool Configurable { get; set; }
        public ExpPlugin Plugin { get; set; }
    }

    public abstract class ExpPlugin
    {
        public ExpInfo ExpInfo { get; protected set; }

        public abstract bool Run(Box box);

        public virtual void Configure(IWin32Window owner)
        {
        }

        /// <summary>The host's current copy of the box; an unknown Id throws KeyNotFoundException.</summary>
        protected Box GetBoxForExport(int id)
        {
            return BoxStore.Boxes[id];
        }
    }

    /// <summary>The host's boxes by Id.</summary>
    public static class BoxStore
    {
        internal static readonly Dictionary<int, Box> Boxes = new Dictionary<int, Box>();

        public static void Save(Box box)
        {
            Boxes[box.Id] = box;
        }
    }
}
