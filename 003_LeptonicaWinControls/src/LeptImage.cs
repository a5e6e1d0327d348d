/*
 * Wraps a native Leptonica PIX read from a file and renders it as a GDI+ Bitmap of a requested
 * size. ToBitmap scales the PIX into a new native copy, which Leptonica encodes as BMP in native
 * memory. Those bytes are copied into a managed array and decoded. Each native buffer is freed in
 * its own finally block, even when a step throws. The instance owns the original PIX until
 * Dispose, and Width, Height and ToBitmap all read it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Leptonica
{
    /// <summary>
    /// An image held as a Leptonica PIX, freed on Dispose.
    /// </summary>
    public class LeptImage : IDisposable
    {
        const string Lept = "lept";
        /// <summary>
        /// Leptonica's format code for BMP, a format the GDI+ Bitmap can decode from a stream.
        /// </summary>
        const int IFF_BMP = 1;

        [DllImport(Lept)] static extern IntPtr pixRead(string filename);
        /// <summary>
        /// Takes the handle by ref, so Leptonica can clear the caller's variable once the PIX is
        /// freed.
        /// </summary>
        [DllImport(Lept)] static extern void pixDestroy(ref IntPtr ppix);
        [DllImport(Lept)] static extern int pixGetWidth(IntPtr pix);
        [DllImport(Lept)] static extern int pixGetHeight(IntPtr pix);
        [DllImport(Lept)] static extern IntPtr pixScale(IntPtr pixs, float scalex, float scaley);
        [DllImport(Lept)] static extern IntPtr pixScaleBySampling(IntPtr pixs, float scalex, float scaley);
        /// <summary>
        /// Returns 0 on success and hands back a buffer allocated by Leptonica, which must be
        /// released through lept_free.
        /// </summary>
        [DllImport(Lept)] static extern int pixWriteMem(out IntPtr pdata, out UIntPtr psize, IntPtr pix, int format);
        [DllImport(Lept)] static extern void lept_free(IntPtr ptr);

        private IntPtr pix;

        /// <summary>Reads an image file in any format that Leptonica reads.</summary>
        public LeptImage(string filename)
        {
            // A null result from pixRead becomes an IOException, so no instance ever holds a null
            // PIX.
            pix = pixRead(filename);
            if (pix == IntPtr.Zero)
                throw new IOException("Leptonica cannot read " + filename);
        }

        public int Width => pixGetWidth(pix);

        public int Height => pixGetHeight(pix);

        public Size Size => new Size(Width, Height);

        /// <summary>
        /// The image scaled to the given size by Leptonica: smoothing (interpolating) or by
        /// sampling.
        /// </summary>
        public Bitmap ToBitmap(Size size, bool smoothing)
        {
            // Each axis has its own factor, so the aspect ratio can change: a 1000×500 image asked
            // for 250×250 gives sx 0.25 and sy 0.5.
            float sx = (float)size.Width / Width, sy = (float)size.Height / Height;
            // pixScale interpolates, while pixScaleBySampling takes the nearest pixels, which is
            // faster but blockier.
            IntPtr scaled = smoothing ? pixScale(pix, sx, sy) : pixScaleBySampling(pix, sx, sy);
            if (scaled == IntPtr.Zero)
                throw new InvalidOperationException("Leptonica cannot scale the image to " + size);
            try
            {
                if (pixWriteMem(out IntPtr data, out UIntPtr length, scaled, IFF_BMP) != 0)
                    throw new InvalidOperationException("Leptonica cannot write the image");
                try
                {
                    // The native size is cast to int, so the BMP must fit in a single managed
                    // array.
                    var bytes = new byte[(int)length];
                    Marshal.Copy(data, bytes, 0, bytes.Length);
                    // The outer new Bitmap(bmp) copies the pixels, because a GDI+ Bitmap built
                    // from a stream needs that stream for its whole life and this one is disposed
                    // on return.
                    using (var stream = new MemoryStream(bytes))
                    using (var bmp = new Bitmap(stream))
                        return new Bitmap(bmp);
                }
                finally
                {
                    lept_free(data);
                }
            }
            finally
            {
                // Frees only the scaled copy; the original PIX stays for later calls.
                pixDestroy(ref scaled);
            }
        }

        public void Dispose()
        {
            // pixDestroy clears pix, so a second Dispose finds zero and does nothing.
            if (pix != IntPtr.Zero)
                pixDestroy(ref pix);
        }
    }
}
