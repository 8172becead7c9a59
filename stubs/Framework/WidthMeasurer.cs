/* Stand-in for the office dialogs' width measurer (DevExpress.Office.Internal): it sizes combo boxes
 * to the widest text of their items, and a set of tab pages to the widest of them. */
using System.Collections;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Editors;

namespace DevExpress.Office.Internal {
	public static class WidthMeasurer {
		const double EditorChromeWidth = 32;
		public delegate string ItemTextAccessor(object item);
		public static double MeasureTextWidth(FrameworkElement element, string text) {
			Control control = element as Control;
			Typeface typeface = control != null ? new Typeface(control.FontFamily, control.FontStyle, control.FontWeight, control.FontStretch) : new Typeface(SystemFonts.MessageFontFamily.Source);
			double fontSize = control != null ? control.FontSize : SystemFonts.MessageFontSize;
			FormattedText formattedText = new FormattedText(text ?? string.Empty, CultureInfo.CurrentUICulture, element.FlowDirection, typeface, fontSize, Brushes.Black, VisualTreeHelper.GetDpi(element).PixelsPerDip);
			return formattedText.WidthIncludingTrailingWhitespace;
		}
		public static void SetDesiredWidth(ComboBoxEdit edit, IEnumerable items) {
			SetDesiredWidth(edit, items, null);
		}
		public static void SetDesiredWidth(ComboBoxEdit edit, IEnumerable items, ItemTextAccessor accessor) {
			SetWidth(new ComboBoxEdit[] { edit }, GetDesiredWidth(edit, items, accessor));
		}
		public static void SetDesiredWidth(ComboBoxEdit edit1, ComboBoxEdit edit2, IEnumerable items1, IEnumerable items2) {
			SetWidth(new ComboBoxEdit[] { edit1, edit2 }, System.Math.Max(GetDesiredWidth(edit1, items1, null), GetDesiredWidth(edit2, items2, null)));
		}
		public static void SetDesiredWidth(ComboBoxEdit[] edits, params IEnumerable[] itemLists) {
			double width = 0;
			foreach (ComboBoxEdit edit in edits)
				foreach (IEnumerable items in itemLists)
					width = System.Math.Max(width, GetDesiredWidth(edit, items, null));
			SetWidth(edits, width);
		}
		public static void SetDesiredTabWidth(params Grid[] grids) {
			double width = 0;
			foreach (Grid grid in grids) {
				grid.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				width = System.Math.Max(width, grid.DesiredSize.Width);
			}
			foreach (Grid grid in grids)
				grid.Width = width;
		}
		static double GetDesiredWidth(ComboBoxEdit edit, IEnumerable items, ItemTextAccessor accessor) {
			double width = 0;
			if (items != null)
				foreach (object item in items)
					width = System.Math.Max(width, MeasureTextWidth(edit, accessor != null ? accessor(item) : System.Convert.ToString(item)));
			return width + EditorChromeWidth;
		}
		static void SetWidth(ComboBoxEdit[] edits, double width) {
			foreach (ComboBoxEdit edit in edits)
				edit.Width = System.Math.Max(edit.MinWidth, width);
		}
	}
}
