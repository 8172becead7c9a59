/*
 * Conversions between the engine's System.Drawing values and their WPF counterparts.
 */
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace DevExpress.Garsator.Spreadsheet.Extensions.Internal {
	public static class ColorExtensions {
		public static Color ToWpfColor(this System.Drawing.Color color) {
			return Color.FromArgb(color.A, color.R, color.G, color.B);
		}
		public static Rect ToRect(this System.Drawing.Rectangle rectangle) {
			return new Rect(rectangle.X, rectangle.Y, rectangle.Width, rectangle.Height);
		}
		public static System.Drawing.Rectangle ToRectangle(this Rect rect) {
			// The casts truncate toward zero: Rect(1.7, -2.6, 10.9, 5.2) becomes Rectangle(1, -2,
			// 10, 5).
			return new System.Drawing.Rectangle((int)rect.X, (int)rect.Y, (int)rect.Width, (int)rect.Height);
		}
		public static ImageSource ToImageSource(this System.Drawing.Image image) {
			if (image == null)
				return null;
			// The image is encoded as PNG into memory and rewound before decoding. OnLoad reads
			// the whole stream during EndInit, and Freeze makes the result usable across threads.
			// A null image gives null.
			MemoryStream stream = new MemoryStream();
			image.Save(stream, ImageFormat.Png);
			stream.Position = 0;
			BitmapImage result = new BitmapImage();
			result.BeginInit();
			result.CacheOption = BitmapCacheOption.OnLoad;
			result.StreamSource = stream;
			result.EndInit();
			result.Freeze();
			return result;
		}
	}
}
