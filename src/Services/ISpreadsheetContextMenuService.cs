/*
 * Service that shows a control's context menu, returning a flag, and supplies its menu controller.
 */
using DevExpress.Garsator.Bars;
namespace DevExpress.Garsator.Spreadsheet.Services {
	public interface ISpreadsheetContextMenuService {
		bool ShowContextMenu(SpreadsheetControl control);
		BarManagerMenuController GetMenuController(SpreadsheetControl control);
	}
}
