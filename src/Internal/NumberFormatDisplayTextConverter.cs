/*
 * The display text of the number format box: the caption of the chosen format (an item shows as its
 * caption), or nothing when no format is chosen.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class NumberFormatDisplayTextConverter : IValueConverter {
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return value != null ? value.ToString() : string.Empty;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
}
