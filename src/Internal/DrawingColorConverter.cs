/*
 * Binds an engine color (System.Drawing.Color) to a color editor (a WPF color) and back; an empty
 * engine color shows as no color.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class DrawingColorConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (!(value is System.Drawing.Color) || ((System.Drawing.Color)value).IsEmpty)
				return null;
			return ((System.Drawing.Color)value).ToWpfColor();
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			if (!(value is Color))
				return System.Drawing.Color.Empty;
			Color color = (Color)value;
			return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
		}
	}
}
