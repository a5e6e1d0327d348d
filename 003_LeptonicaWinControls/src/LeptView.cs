/*
 * Shows a LeptImage in a WinForms control by rendering it to a bitmap inside an auto-sizing
 * PictureBox on an auto-scrolling surface. Setting the image, scale, scale mode or smoothing calls
 * Refresh, which gets a target pixel size from CalcSize and rerenders through ToBitmap. Each
 * changed setting then raises ViewSettingsChanged, while resizing the control rerenders only when
 * the computed size differs from the current bitmap. Exceptions from rendering and from event
 * handlers are caught and dropped.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Leptonica.WinControls
{
    public class LeptView : System.Windows.Forms.UserControl
    {
        private LeptImage image;
        private ScaleMode scaleMode;
        /// <summary>
        /// Holds the user's ratio in ByScale mode; in every other mode Refresh overwrites it with
        /// the ratio last rendered.
        /// </summary>
        private SizeF scale;
        private bool smoothing;
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.PictureBox pict;

        public event EventHandler ViewSettingsChanged;

        public LeptView()
        {
            InitializeComponent();
            scaleMode = ScaleMode.ActualSize;
            scale = new SizeF(1.0f, 1.0f);
            smoothing = false;
        }

        [Browsable(false)]
        public LeptImage Image
        {
            get { return image; }
            set
            {
                // The using block captures the previous image before the assignment and disposes
                // it when the block ends.
                using (image) { image = value; }
                Refresh();
            }
        }

        [Browsable(false)]
        public SizeF Scale
        {
            get { return scale; }
            set
            {
                // Assigning the current scale still notifies when another mode was active, because
                // the assignment also switches to ByScale.
                if (scale != value || scaleMode != ScaleMode.ByScale)
                {
                    scale = value;
                    scaleMode = ScaleMode.ByScale;
                    OnViewSettingsChanged();
                }
            }
        }

        [DefaultValue(ScaleMode.ActualSize)]
        public ScaleMode ScaleMode
        {
            get { return scaleMode; }
            set
            {
                if (scaleMode != value)
                {
                    scaleMode = value;
                    OnViewSettingsChanged();
                }
            }
        }

        [DefaultValue(false)]
        public bool Smoothing
        {
            get { return smoothing; }
            set
            {
                if (smoothing != value)
                {
                    smoothing = value;
                    OnViewSettingsChanged();
                }
            }
        }

        private System.Drawing.Image Bitmap
        {
            get { return pict.Image; }
            set
            {
                // Same pattern as the Image setter: the outgoing bitmap is disposed after the
                // PictureBox receives the new one.
                using (pict.Image) { pict.Image = value; }
            }
        }

        private Size CalcSize()
        {
            // An empty size makes Refresh return without rendering.
            if (Image == null)
            {
                return Size.Empty;
            }
            Size imageSize = Image.Size;
            Size viewSize = Size;
            switch (ScaleMode)
            {
                case ScaleMode.ActualSize:
                    return imageSize;
                case ScaleMode.ByScale:
                    viewSize.Width = (int)(imageSize.Width * scale.Width);
                    viewSize.Height = (int)(imageSize.Height * scale.Height);
                    return viewSize;
                case ScaleMode.FitHeight:
                    viewSize.Width = imageSize.Width * viewSize.Height / imageSize.Height;
                    // A result wider than the control brings a horizontal scrollbar, so the height
                    // is reduced by that scrollbar and the width recomputed. If the result still
                    // overflows it is returned; otherwise control falls to the whole-image fit
                    // below.
                    if (viewSize.Width > Width)
                    {
                        viewSize.Height -= SystemInformation.HorizontalScrollBarHeight;
                        viewSize.Width = imageSize.Width * viewSize.Height / imageSize.Height;
                        if (viewSize.Width > Width)
                        {
                            return viewSize;
                        }
                    }
                    break;
                case ScaleMode.FitWidth:
                    viewSize.Height = imageSize.Height * viewSize.Width / imageSize.Width;
                    if (viewSize.Height > Height)
                    {
                        viewSize.Width -= SystemInformation.VerticalScrollBarWidth;
                        viewSize.Height = imageSize.Height * viewSize.Width / imageSize.Width;
                        if (viewSize.Height > Height)
                        {
                            return viewSize;
                        }
                    }
                    break;
            }
            // Fits the whole image inside the control while keeping its aspect ratio. For a
            // 400x300 control and an 800x400 image, 400*400 is not greater than 300*800, so the
            // height becomes 400*400/800 = 200, giving 400x200.
            viewSize = Size;
            if (viewSize.Width * imageSize.Height > viewSize.Height * imageSize.Width)
            {
                viewSize.Width = imageSize.Width * viewSize.Height / imageSize.Height;
            }
            else
            {
                viewSize.Height = imageSize.Height * viewSize.Width / imageSize.Width;
            }
            return viewSize;
        }

        private void Refresh(bool allways = true)
        {
            Size size = CalcSize();
            if (size.IsEmpty)
            {
                return;
            }
            try
            {
                System.Drawing.Image bitmap = Bitmap;
                // With allways false, an existing bitmap of the right size is kept, so resizes
                // that leave the computed size unchanged skip rendering.
                if (bitmap == null || allways || size != bitmap.Size)
                {
                    Bitmap = image.ToBitmap(size, Smoothing);
                }
                if (ScaleMode != ScaleMode.ByScale)
                {
                    // The implicit Size-to-SizeF conversion plus the divisions give the effective
                    // ratio, e.g. 400x200 from an 800x400 image becomes 0.5 by 0.5.
                    scale = size;
                    scale.Width /= Image.Width;
                    scale.Height /= Image.Height;
                }
            }
            catch
            { }
        }

        protected virtual void OnViewSettingsChanged()
        {
            try
            {
                Refresh();
                // Raised only after rerendering, so handlers see the updated Scale.
                ViewSettingsChanged?.Invoke(this, EventArgs.Empty);
            }
            catch
            { }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Passes false because a resize only needs a new bitmap when the fitted size actually
            // changed.
            Refresh(false);
            base.OnSizeChanged(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.pict = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pict)).BeginInit();
            this.SuspendLayout();
            this.pict.Enabled = false;
            this.pict.Location = new System.Drawing.Point(0, 0);
            this.pict.Name = "pict";
            this.pict.Size = new System.Drawing.Size(0, 0);
            this.pict.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pict.TabIndex = 0;
            this.pict.TabStop = false;
            this.AutoScroll = true;
            this.Controls.Add(this.pict);
            this.Name = "LeptView";
            ((System.ComponentModel.ISupportInitialize)(this.pict)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
