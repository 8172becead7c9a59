namespace DevExpress.Garsator.Spreadsheet {
	public delegate void SpreadsheetCustomCellEditEventHandler(object sender, SpreadsheetCustomCellEditEventArgs e);
	public class SpreadsheetCustomCellEditEventArgs : System.EventArgs {
	}
}
