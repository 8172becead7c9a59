/* The text a cell is edited from: its value rather than its formatted text (a number keeps all its
   digits, a date stays a date), in the model's culture, so that committing it gives the value back. */
using System;
using System.Globalization;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Model.NumberFormatting;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	static class CellEditText {
		public static string Get(ICell cell, CultureInfo culture) {
			if (cell == null)
				return string.Empty;
			if (cell.Value.Type != VariantValueType.Numeric)
				return cell.Text;
			NumberFormat format = cell.FormatInfo.NumberFormatInfo.InnerFormat;
			if (format.IsDateTime && NumberFormat.IsInDateRange(cell.Value.NumericValue)) {
				DateTime date = DateTime.FromOADate(cell.Value.NumericValue);
				return date.ToString(date.TimeOfDay == TimeSpan.Zero ? culture.DateTimeFormat.ShortDatePattern : "G", culture);
			}
			return cell.Value.NumericValue.ToString("R", culture);
		}
	}
}
