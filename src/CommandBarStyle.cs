/*
 * Command bar style for the spreadsheet: Empty or Ribbon.
 */
namespace DevExpress.Garsator.Spreadsheet {
	public enum CommandBarStyle {
		Empty,
		Ribbon
	}
}
