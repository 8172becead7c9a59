/*
 * Decides for menus and lists whether a control's commands show their vector images: they do
 * whenever there is a control to take them from.
 */
namespace DevExpress.Garsator.Spreadsheet.Menu.Internal {
	public static class MenuItemHelper {
		public static bool AllowUseSvgImages(SpreadsheetControl control) {
			return control != null;
		}
	}
}
