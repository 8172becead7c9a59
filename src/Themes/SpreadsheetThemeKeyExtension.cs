/*
 * XAML markup extension for keys from SpreadsheetThemeKeys.
 */
using DevExpress.Garsator.Utils.Themes;

namespace DevExpress.Garsator.Spreadsheet.Themes {
	public class SpreadsheetThemeKeyExtension : ThemeKeyExtensionBase<SpreadsheetThemeKeys> {
		public SpreadsheetThemeKeyExtension() : base() {
		}
	}
}
