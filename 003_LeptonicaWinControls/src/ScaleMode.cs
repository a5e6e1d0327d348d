/*
 * Names the ways an image can be sized within its view.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Leptonica.WinControls
{
	public enum ScaleMode
	{
		ActualSize,
		FitHeight,
		FitWidth,
		FitPage,
		ByScale
	}
}
