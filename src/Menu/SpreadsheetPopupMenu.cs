/*
 * The control's context menu: a popup menu with an item for each engine command of the element it
 * is shown for (a cell, a column or row heading, the select-all corner, a sheet tab, a picture, a
 * chart, the selected drawing objects (those of the picture or chart) or a cell of a pivot table), captioned by the command and running it on the control.
 */
using System.Collections.Generic;
using DevExpress.Garsator.Bars;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Menu {
	public class SpreadsheetPopupMenu : PopupMenu {
		static readonly SpreadsheetCommandId[] ClipboardCommands = { SpreadsheetCommandId.CutSelection, SpreadsheetCommandId.CopySelection, SpreadsheetCommandId.PasteSelection };
		static readonly Dictionary<SpreadsheetMenuType, SpreadsheetCommandId[]> commands = new Dictionary<SpreadsheetMenuType, SpreadsheetCommandId[]>() {
			{ SpreadsheetMenuType.Cell, new SpreadsheetCommandId[] { SpreadsheetCommandId.FormatClearContents, SpreadsheetCommandId.DataSortAscending, SpreadsheetCommandId.DataSortDescending,
				SpreadsheetCommandId.InsertHyperlink, SpreadsheetCommandId.FormatCellsContextMenuItem, SpreadsheetCommandId.FormulasDefineNameCommand } },
			{ SpreadsheetMenuType.ColumnHeading, new SpreadsheetCommandId[] { SpreadsheetCommandId.InsertSheetColumns, SpreadsheetCommandId.RemoveSheetColumns, SpreadsheetCommandId.FormatClearContents,
				SpreadsheetCommandId.FormatCellsContextMenuItem, SpreadsheetCommandId.FormatColumnWidth, SpreadsheetCommandId.HideColumns, SpreadsheetCommandId.UnhideColumns } },
			{ SpreadsheetMenuType.RowHeading, new SpreadsheetCommandId[] { SpreadsheetCommandId.InsertSheetRows, SpreadsheetCommandId.RemoveSheetRows, SpreadsheetCommandId.FormatClearContents,
				SpreadsheetCommandId.FormatCellsContextMenuItem, SpreadsheetCommandId.FormatRowHeight, SpreadsheetCommandId.HideRows, SpreadsheetCommandId.UnhideRows } },
			{ SpreadsheetMenuType.SelectAllButton, new SpreadsheetCommandId[] { SpreadsheetCommandId.FormatCellsContextMenuItem } },
			{ SpreadsheetMenuType.Picture, new SpreadsheetCommandId[] { SpreadsheetCommandId.FormatPicture, SpreadsheetCommandId.ArrangeBringToFront, SpreadsheetCommandId.ArrangeSendToBack } },
			{ SpreadsheetMenuType.Chart, new SpreadsheetCommandId[] { SpreadsheetCommandId.ChartChangeType, SpreadsheetCommandId.ChartSelectData, SpreadsheetCommandId.MoveChart,
				SpreadsheetCommandId.ArrangeBringToFront, SpreadsheetCommandId.ArrangeSendToBack } },
			{ SpreadsheetMenuType.SheetTab, new SpreadsheetCommandId[] { SpreadsheetCommandId.InsertSheet, SpreadsheetCommandId.RemoveSheet, SpreadsheetCommandId.RenameSheet,
				SpreadsheetCommandId.MoveOrCopySheet, SpreadsheetCommandId.HideSheet, SpreadsheetCommandId.UnhideSheet } },
			{ SpreadsheetMenuType.PivotTable, new SpreadsheetCommandId[] { SpreadsheetCommandId.PivotTableFieldSettings, SpreadsheetCommandId.PivotTableDataFieldSettings, SpreadsheetCommandId.PivotTableSortOptions,
				SpreadsheetCommandId.PivotTableLabelFilter, SpreadsheetCommandId.PivotTableValueFilter, SpreadsheetCommandId.PivotTableTop10Filter } },
		};
		public SpreadsheetPopupMenu(SpreadsheetControl control, SpreadsheetMenuType menuType) {
			SpreadsheetCommandId[] menuCommands;
			// The drawing objects' menu has the commands of the selected chart, or else of the picture.
			if (menuType == SpreadsheetMenuType.DrawingObjects)
				menuType = control.DocumentModel.ActiveSheet.Selection.SelectedChart != null ? SpreadsheetMenuType.Chart : SpreadsheetMenuType.Picture;
			if (!commands.TryGetValue(menuType, out menuCommands))
				return;
			// Every menu but the sheet tab's starts with the clipboard commands.
			if (menuType != SpreadsheetMenuType.SheetTab)
				AddItems(control, ClipboardCommands);
			AddItems(control, menuCommands);
			// A cell of a table also offers the top 10 AutoFilter of its column.
			if (menuType == SpreadsheetMenuType.Cell && control.DocumentModel.ActiveSheet.TryGetActiveTableBase() is Table)
				AddItems(control, new SpreadsheetCommandId[] { SpreadsheetCommandId.DataFilterTop10 });
		}
		void AddItems(SpreadsheetControl control, SpreadsheetCommandId[] ids) {
			foreach (SpreadsheetCommandId id in ids) {
				SpreadsheetUICommand command = new SpreadsheetUICommand(control, id);
				BarButtonItem item = new BarButtonItem() { Content = control.CreateCommand(id).MenuCaption, Command = command };
				// A command that its behaviour option hides leaves the menu.
				command.UpdateItem(item);
				ItemLinks.Add(item);
			}
		}
	}
}
