/*
 * Event data for a spreadsheet popup menu that is about to be shown. A handler may replace Menu,
 * but Customizations is always read from the menu that was passed to the constructor.
 */
using System;
using DevExpress.Utils;
using DevExpress.Garsator.Bars;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Utils;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Internal;

namespace DevExpress.Garsator.Spreadsheet.Menu {
	public class PopupMenuShowingEventArgs : EventArgs {
		PopupMenu menu;
		SpreadsheetPopupMenu originMenu;
		public PopupMenuShowingEventArgs(SpreadsheetPopupMenu menu, SpreadsheetMenuType menuType) {
			// A null menu is rejected, so Menu starts out non-null.
			Guard.ArgumentNotNull(menu, "menu");
			this.menu = menu;
			originMenu = menu;
			MenuType = menuType;
		}
		public PopupMenu Menu {
			get { return menu; }
			set { menu = value; }
		}
		public BarManagerActionCollection Customizations { get { return originMenu.Customizations; } }
		public SpreadsheetMenuType MenuType { get; private set; }
	}
}
