/*
 * Start positions for the pivot table field list, set manually or centered, relative to the screen
 * or the spreadsheet control.
 */
namespace DevExpress.Garsator.Spreadsheet {
	public enum SpreadsheetPivotTableFieldListStartPosition {
		[System.Obsolete("The ManualScreen member is now obsolete. Use the SpreadsheetControl.CoordinateSystem property to construct the PivotTableFieldListStartPosition.ManualSpreadsheetControl and ShowFormAtScreenCenter = false modes. ManualScreen mode will throw the NotSupportedException.")]
		ManualScreen,
		ManualSpreadsheetControl,
		CenterScreen,
		CenterSpreadsheetControl
	}
}
