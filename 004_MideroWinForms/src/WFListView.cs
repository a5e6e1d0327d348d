using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Midero.WinForms
{
    public class WFListView : ListView
    {
        // Messages
        public const int LVM_FIRST = 0x1000;
        public const int LVM_GETHEADER = LVM_FIRST + 31;    // LPARAM=0; WPARAM=0
        public const int LVM_SETICONSPACING = LVM_FIRST + 53;
        public const int LVM_SETITEMSTATE = LVM_FIRST + 43;

        // Flags
        public const int LVIF_STATE = 0x8;
        public const int LVIS_OVERLAYMASK = 0xF00;

        /// <summary>
        /// Field order and types must match the native item layout, because the struct is passed by
        /// reference to SendMessage.
        /// </summary>
        public struct LVITEM
        {
            public uint mask;
            public int iItem;
            public int iSubItem;
            public uint state;
            public uint stateMask;
            public string pszText;
            public int cchTextMax;
            public int iImage;
            public int lParam;
            public int iIndent;
            public int iGroupId;
            public uint cColumns;
            public uint puColumns;
        };

        [DllImport("uxtheme.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern int SetWindowTheme(IntPtr hwnd, string pszSubAppName, string pszSubIdList);

        [DllImport("comctl32.dll", EntryPoint = "ImageList_SetOverlayImage")]
        public static extern bool ImageList_SetOverlayImage(IntPtr himl, int iImage, int iOverlay);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref LVITEM lParam);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        // hdn.mask'in bir değeri alınabilir.
        public struct HDITEM
        {
            /// <summary>
            /// Only the format field is requested, so GETITEM fills fmt and leaves the other fields
            /// unread.
            /// </summary>
            [Flags]
            public enum Mask
            {
                Format = 0x4,
            }

            // Sıralama için gözükecek okları belirleyen flaglar.
            [Flags]
            public enum Format
            {
                SortDown = 0x200,
                SortUp = 0x400,
            }

            public Mask mask;
            public int cxy;

            [MarshalAs(UnmanagedType.LPTStr)]
            public string pszText;

            public IntPtr hbm;
            public int cchTextMax;
            public Format fmt;
            public IntPtr lParam;
            public int iImage;
            public int iOrder;
            public uint type;
            public IntPtr pvFilter;
            public uint state;
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int SendMessage(IntPtr hWnd, int msg, int wParam, ref HDITEM lParam);

        // Yorulma payını attır.
        private Timer selChangedTimer;

        public WFListView()
            : base()
        {
            this.DoubleBuffered = true;

            this.selChangedTimer = new Timer
            {
                Interval = 100
            };

            this.selChangedTimer.Tick += this.selChangedTimer_Tick;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is stopped with the list, so it raises no event after disposal.
            if (disposing)
            {
                this.selChangedTimer.Dispose();
            }

            base.Dispose(disposing);
        }

        // C++'daki makro..
        public int MAKELONG(int low, int high)
        {
            // Packs two 16-bit values: MAKELONG(10, 20) = 10 | 20 << 16 = 0x0014000A. The cast
            // drops the high bits of low; high is not masked.
            return (ushort)low | high << 16;
        }

        public uint INDEXTOOVERLAYMASK(uint i)
        {
            // The overlay index goes in bits 8–11 of the item state, which LVIS_OVERLAYMASK
            // (0xF00) selects; for example 2 becomes 0x200. Only 0–15 fit.
            return i << 8;
        }

        /// <summary>
        /// Each change restarts the 100 ms timer, so a burst of selection changes (for example a
        /// shift-click range) raises SelectedIndexChanged only once, after the burst ends. The
        /// event is raised on the UI thread with the last EventArgs.
        /// </summary>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            this.selChangedTimer.Stop();
            this.selChangedTimer.Start();
        }

        private void selChangedTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the event fire once per burst instead of every 100 ms.
            this.selChangedTimer.Stop();
            base.OnSelectedIndexChanged(e);
        }

        // Kolon aralarındaki boşluğu değiştirmekte kullanılır.
        public int SetIconSpacing(int leftPadding, int topPadding)
        {
            // Both values share one lParam, with left padding in the low word and top padding in
            // the high word.
            return WFListView.SendMessage(this.Handle, LVM_SETICONSPACING, IntPtr.Zero, (IntPtr)MAKELONG(leftPadding, topPadding));
        }

        // Birinci ve ikinci parametreler bir overlay seçmek için birlikte çalışır.
        // Genelde ImageIndex, StateImageIndex gibi parametreler ile birlikte kullanılır.
        // Bunlar ItemState ile de set edilebilir.
        // 'iml': Örneğin 'iml' EByte.ImageList takımından olsun
        // 'iImage': Item için ImageIndex veya StateImageIndex olsun (ilk parametre)
        // 'iOverlay': Yeşil toplar, kırmızı X, Mavi yıldız vs. bunların index'i olsun (ikinci parametre)
        public bool SetOverlayImage(ImageList iml, int iImage, int iOverlay)
        {
            return WFListView.ImageList_SetOverlayImage(iml.Handle, iImage, iOverlay);
        }

        // Bir item set'ında overlay seçmek için kullanılır.
        // Bu overlay SetOverlayImage'de ayarlanmalıdır.
        // 'iItem' set edilecek item
        // 'iImage' overlay için index (SetOverlayImage'in ikinci parametresi)
        // DİKKAT!. iImage, 1 den itibaren koy. 0 overlay geçersiz demek!
        public bool SetItemState(int iItem, uint iImage)
        {
            // Only stateMask and state are read for this message; stateMask limits the change to
            // the overlay bits, so other state bits such as selection stay unchanged.
            LVITEM x = new LVITEM();

            x.stateMask = LVIS_OVERLAYMASK;
            x.state = INDEXTOOVERLAYMASK(iImage);

            // The item index goes in wParam; the message returns nonzero on success.
            return WFListView.SendMessage(this.Handle, LVM_SETITEMSTATE, iItem, ref x) != 0;
        }

        // Bulunduğu pencereye explorer temasını uygular.
        // Örneğin 'WA_ACTIVE', 'Explorer' şeklinde bir değer alır.
        public int SetWindowTheme(string subAppName = "Explorer")
        {
            return WFListView.SetWindowTheme(this.Handle, subAppName, null);
        }

        // Kolonlardaki ok sembollerini değiştirir.
        public void SetSortIcon(int columnIndex, SortOrder order)
        {
            // Gets the header control that owns the column captions; the HDM_ messages below are
            // sent to it, not to the list.
            IntPtr hHeader = new IntPtr(WFListView.SendMessage(this.Handle, LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero));

            // hdr.fmt ile oynadığımızdan ötürü başta tüm headeri dolaşmalıyız
            for (int i = 0; i < this.Columns.Count; i++)
            {
                // A fresh struct with only the Format mask is used for each column, so SETITEM
                // writes back fmt alone and keeps text and width.
                HDITEM hdr = new HDITEM
                {
                    mask = HDITEM.Mask.Format
                };

                // A zero return means the header rejected the request; the Win32Exception picks up
                // the last Win32 error, which the SetLastError attribute keeps.
                if (WFListView.SendMessage(hHeader, HDM_GETITEM, i, ref hdr) == 0)
                {
                    throw new Win32Exception();
                }

                // Sıralanan kolonda işlem yap,
                // Diğer kolonlarda fmt'den okları sil.
                if (order != System.Windows.Forms.SortOrder.None && i == columnIndex)
                {
                    switch (order)
                    {
                        case System.Windows.Forms.SortOrder.Ascending:
                            // The opposite arrow bit is cleared first, so a column never carries
                            // both SortUp and SortDown.
                            hdr.fmt &= ~HDITEM.Format.SortDown;
                            hdr.fmt |= HDITEM.Format.SortUp;
                            break;

                        case System.Windows.Forms.SortOrder.Descending:
                            hdr.fmt &= ~HDITEM.Format.SortUp;
                            hdr.fmt |= HDITEM.Format.SortDown;
                            break;
                    }
                }
                else
                {
                    // Every other column, and every column when order is None, loses both arrows;
                    // this is why all columns are visited rather than only columnIndex.
                    hdr.fmt &= ~(HDITEM.Format.SortDown | HDITEM.Format.SortUp);
                }

                if (WFListView.SendMessage(hHeader, HDM_SETITEM, i, ref hdr) == 0)
                {
                    throw new Win32Exception();
                }
            }
        }

        public const int HDM_FIRST = 0x1200;
        public const int HDM_GETITEM = HDM_FIRST + 11;     // wParam: Header item index; lParam: LPHDITEM.            
        public const int HDM_SETITEM = HDM_FIRST + 12;     // wParam: Header item index; lParam: LPHDITEM.            
    }
}
