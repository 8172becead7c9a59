/*
 * Converts an icon set type to its name and a name back to the icon set type.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class IconSetTypeToStringConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return value is IconSetType ? value.ToString() : string.Empty;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			IconSetType result;
			return Enum.TryParse(value as string, out result) ? result : IconSetType.None;
		}
	}
}
