/*
 * Enums for context menu kinds, with None at -1 so ColumnHeading is zero, and element visibility.
 */
namespace DevExpress.Garsator.Spreadsheet {
	public enum SpreadsheetMenuType {
		None = -1,
		ColumnHeading,
		RowHeading,
		SelectAllButton,
		SheetTab,
		Picture,
		Chart,
		DrawingObjects,
		Cell,
		AutoFilter,
		PivotTable,
		PivotTableAutoFilter
	}
	public enum SpreadsheetElementVisibility {
		Default,
		Visible,
		Hidden
	}
}
