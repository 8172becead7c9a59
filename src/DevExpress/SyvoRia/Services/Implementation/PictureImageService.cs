/*
 * Gives a bitmap of a picture for rendering. A metafile is drawn into a new 32-bit ARGB bitmap
 * sized for 300 dpi. A raster image is returned as a clone, so the caller always gets an image
 * separate from the picture's own.
 */
using System.Drawing.Imaging;
using System.Windows;
using System.Windows.Media;
using System.Windows.Interop;

using XpoImage = System.Drawing.Image;
using XpoBitmap = System.Drawing.Bitmap;
using XpoRectangle = System.Drawing.Rectangle;
using XpoPixelFormat = System.Drawing.Imaging.PixelFormat;
using XpoGraphics = System.Drawing.Graphics;

using XpoDrawingPoint = System.Drawing.Point;
using DevExpress.SyvoRia.Services;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Utils;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using DevExpress.SyvoRia.Services.Implementation;
using System.Drawing;

namespace DevExpress.SyvoRia.Services.Implementation {
	public class PictureImageService : IPictureImageService {
		const float targetDpi = 300f;
		public XpoImage GetImage(Picture picture, XpoRectangle bounds) {
			XpoImage xpoImage = picture.Image.NativeImage;
			Metafile metafile = xpoImage as Metafile;
			if (metafile != null) {
				// Bounds are scaled from 96 to 300 dpi, so a bound 96 wide gives a bitmap 300
				// pixels wide. The metafile is stretched to fill it.
				int width = (int)(bounds.Width * targetDpi / 96.0);
				int height = (int)(bounds.Height * targetDpi / 96.0);
				Bitmap bmp = new Bitmap(width, height, XpoPixelFormat.Format32bppArgb);
				using (Graphics gr = Graphics.FromImage(bmp)) {
					gr.DrawImage(metafile, 0, 0, width, height);
				}
				return bmp;
			}
			else {
				return (XpoImage)xpoImage.Clone();
			}
		}
	}
}
