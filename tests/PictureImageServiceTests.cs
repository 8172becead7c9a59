/* Tests of the picture image service (src/DevExpress/SyvoRia/Services/Implementation/PictureImageService.cs). */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Services.Implementation;
using Xunit;

namespace DevExpress.Garsator.Spreadsheet.Tests {
	public class PictureImageServiceTests {
		/// <summary>
		/// Each picture is owned by the active sheet of its own new DocumentModel, so no two tests
		/// share a document.
		/// </summary>
		static Picture CreatePicture(Image image) {
			return new Picture(new DocumentModel().ActiveSheet, new OfficeImage(image));
		}
		[Fact]
		public void RasterPictureComesBackAsASeparateCopyOfTheSameSize() {
			using (Bitmap bitmap = new Bitmap(40, 20)) {
				// The requested bounds of 96 by 48 differ from the bitmap's 40 by 20, and the
				// assertions below show that a raster picture keeps its own size rather than
				// taking the bounds.
				Image image = new PictureImageService().GetImage(CreatePicture(bitmap), new Rectangle(0, 0, 96, 48));
				// The result is a different object from the caller's bitmap, which the using block
				// disposes when it ends.
				Assert.NotSame(bitmap, image);
				Assert.Equal(bitmap.Size, image.Size);
			}
		}
		[Fact]
		public void MetafilePictureComesBackAsAnArgbBitmapScaledFrom96To300Dpi() {
			Metafile metafile;
			using (Bitmap reference = new Bitmap(1, 1))
			using (Graphics graphics = Graphics.FromImage(reference)) {
				// A Metafile built from a stream needs a reference device context. It is borrowed
				// from a 1 by 1 bitmap's Graphics and handed back with ReleaseHdc before that
				// Graphics is disposed.
				IntPtr hdc = graphics.GetHdc();
				metafile = new Metafile(new MemoryStream(), hdc, new Rectangle(0, 0, 100, 50), MetafileFrameUnit.Pixel);
				graphics.ReleaseHdc(hdc);
			}
			using (Graphics graphics = Graphics.FromImage(metafile))
				graphics.FillRectangle(Brushes.Red, 0, 0, 100, 50);
			Image image = new PictureImageService().GetImage(CreatePicture(metafile), new Rectangle(0, 0, 96, 48));
			Assert.IsType<Bitmap>(image);
			Assert.Equal(PixelFormat.Format32bppArgb, image.PixelFormat);
			// The size comes from the requested bounds, not from the metafile's frame: 96 by 48 at
			// 96 dpi, scaled to 300 dpi, gives 96 × 300 / 96 = 300 by 48 × 300 / 96 = 150. The 100
			// by 50 frame would instead give 312.5 by 156.25.
			Assert.Equal(new Size(300, 150), image.Size);
		}
	}
}
