/*
 * The control's context menu service: it builds the popup menu for the element that was
 * right-clicked, adds to its customizations the actions of the control's menu customizations for
 * that menu type, lets the control raise PopupMenuShowing (whose handler may change or drop the
 * menu) and shows the menu, which applies its customizations as it opens.
 */
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Spreadsheet.Menu;

namespace DevExpress.Garsator.Spreadsheet.Services {
	public class SpreadsheetContextMenuService : ISpreadsheetContextMenuService {
		public bool ShowContextMenu(SpreadsheetControl control) {
			SpreadsheetMenuType menuType = control.ContextMenuType;
			if (menuType == SpreadsheetMenuType.None)
				return false;
			SpreadsheetPopupMenu menu = new SpreadsheetPopupMenu(control, menuType);
			foreach (IBarManagerControllerAction action in GetMenuController(control).Actions)
				menu.Customizations.Add(action);
			PopupMenuShowingEventArgs e = new PopupMenuShowingEventArgs(menu, menuType);
			control.RaisePopupMenuShowing(e);
			if (e.Menu == null)
				return false;
			e.Menu.ShowPopup(control);
			return true;
		}
		public BarManagerMenuController GetMenuController(SpreadsheetControl control) {
			BarManagerMenuController controller = new BarManagerMenuController();
			foreach (SpreadsheetMenuCustomization customization in control.MenuCustomizations)
				if (customization.MenuType == control.ContextMenuType)
					foreach (IBarManagerControllerAction action in customization.Customizations)
						controller.Actions.Add(action);
			return controller;
		}
	}
}
