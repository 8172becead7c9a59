/*
 * XAML markup extension for keys from BarItemStyleKeys.
 */
using DevExpress.Garsator.Spreadsheet.Themes;
using DevExpress.Garsator.Utils.Themes;

namespace DevExpress.Garsator.Spreadsheet.Themes {
	public class BarItemStyleKeyExtension : ThemeKeyExtensionBase<BarItemStyleKeys> {
		public BarItemStyleKeyExtension() {
		}
	}
}
