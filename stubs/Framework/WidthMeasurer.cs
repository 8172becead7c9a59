/* Stand-in for the framework's width measurer (DevExpress.Office.Internal): it widens drop-down editors
 * to the widest item text they show (editors measured together get one width), and tab pages to the
 * widest of them. */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Garsator.Editors;

namespace DevExpress.Office.Internal {
	public static class WidthMeasurer {
		public delegate string ItemTextAccessor(object item);
		// the text box's margins and the drop-down button
		const double EditorChromeWidth = 40;
		public static double MeasureTextWidth(FrameworkElement element, string text) {
			Typeface typeface = new Typeface(TextElement.GetFontFamily(element), TextElement.GetFontStyle(element), TextElement.GetFontWeight(element), TextElement.GetFontStretch(element));
			FormattedText formatted = new FormattedText(text ?? string.Empty, CultureInfo.CurrentCulture, element.FlowDirection, typeface,
				TextElement.GetFontSize(element), Brushes.Black, VisualTreeHelper.GetDpi(element).PixelsPerDip);
			return formatted.WidthIncludingTrailingWhitespace;
		}
		public static void SetDesiredWidth(ComboBoxEdit edit, IEnumerable items) {
			SetDesiredWidth(edit, items, null);
		}
		public static void SetDesiredWidth(ComboBoxEdit edit, IEnumerable items, ItemTextAccessor accessor) {
			edit.Width = GetTextWidth(edit, items, accessor) + EditorChromeWidth;
		}
		public static void SetDesiredWidth(ComboBoxEdit first, ComboBoxEdit second, IEnumerable firstItems, IEnumerable secondItems) {
			SetDesiredWidth(new ComboBoxEdit[] { first, second }, firstItems, secondItems);
		}
		public static void SetDesiredWidth(ComboBoxEdit[] edits, params IEnumerable[] itemLists) {
			double width = 0;
			for (int i = 0; i < itemLists.Length; i++)
				width = Math.Max(width, GetTextWidth(edits[Math.Min(i, edits.Length - 1)], itemLists[i], null));
			foreach (ComboBoxEdit edit in edits)
				edit.Width = width + EditorChromeWidth;
		}
		public static void SetDesiredTabWidth(params Grid[] tabs) {
			double width = 0;
			foreach (Grid tab in tabs) {
				tab.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
				width = Math.Max(width, tab.DesiredSize.Width);
			}
			foreach (Grid tab in tabs)
				tab.MinWidth = width;
		}
		static double GetTextWidth(ComboBoxEdit edit, IEnumerable items, ItemTextAccessor accessor) {
			double width = 0;
			if (items == null)
				return width;
			foreach (object item in items)
				width = Math.Max(width, MeasureTextWidth(edit, accessor != null ? accessor(item) : GetItemText(edit, item)));
			return width;
		}
		static string GetItemText(ComboBoxEdit edit, object item) {
			PropertyDescriptor member = item != null && !string.IsNullOrEmpty(edit.DisplayMember) ? TypeDescriptor.GetProperties(item)[edit.DisplayMember] : null;
			return Convert.ToString(member != null ? member.GetValue(item) : item, CultureInfo.CurrentCulture);
		}
	}
}
