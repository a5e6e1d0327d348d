using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Midero.WinForms
{
    /// <summary>
    /// Metin kutusu
    /// </summary>
    public class WFTextBox : TextBox
    {
        /// <summary>
        /// Silik metin ne zaman gözüksün
        /// </summary>
        public enum CueType
        {
            /// <summary>
            /// Odak var iken gizle. Aksi takdirde Text.Length==0 ise göster
            /// </summary>
            Focus,

            /// <summary>
            /// Her zaman göster
            /// </summary>
            Allways
        }

        /// <summary>
        /// Edit-control cue banner messages are numbered from this base, giving EM_SETCUEBANNER =
        /// 0x1501.
        /// </summary>
        private static int ECM_FIRST = 0x1500;
        private static int EM_SETCUEBANNER = ECM_FIRST + 1;

        private string cueText;
        private CueType cueType;

        /// <summary>
        /// Silik metnin ne zaman gözükceğini belirtir.
        /// </summary>
        [DefaultValue(CueType.Focus)]
        public CueType CueVisible
        {
            get
            {
                return this.cueType;
            }
            set
            {
                if (this.cueType != value)
                {
                    this.cueType = value;

                    // With no hint text there is nothing to resend, and the new mode is applied
                    // the next time CueText is set.
                    if (this.cueText != null)
                    {
                        this.SetCueText(this.cueType, this.cueText);
                    }
                }
            }
        }

        /// <summary>
        /// Silik metin
        /// </summary>
        [DefaultValue(null)]
        public string CueText
        {
            get
            {
                return this.cueText;
            }
            set
            {
                string val = value;

                // Boş ise null ata
                if (string.IsNullOrWhiteSpace(val))
                {
                    // Blank or whitespace-only input is stored as null, so "" and "   " count as
                    // the same value and clear the hint.
                    val = null;
                }

                // Farklı ise
                if (this.cueText != val)
                {
                    // Kendi metnini set et
                    this.SetCueText(this.cueType, this.cueText = val);
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // A recreated window starts without the hint, so it is sent again.
            if (this.cueText != null)
            {
                this.SetCueText(this.cueType, this.cueText);
            }
        }

        /// <summary>
        /// Silik metni ayarlar.
        /// </summary>
        /// <param name="type">Silik metnin ne zaman gözüktüğünü belirtir</param>
        /// <param name="text">Silik metin</param>
        /// <returns>true ise başarı</returns>
        private bool SetCueText(CueType type, string text)
        {
            // The wParam carries the CueType value, so Focus (0) hides the hint while the box has
            // focus and Allways (1) keeps it visible while the box is empty. Reading Handle
            // creates the window if it does not exist yet.
            return WinApi.SendMessage(this.Handle, EM_SETCUEBANNER, (IntPtr)(int)type, text) != IntPtr.Zero;
        }
    }
}
