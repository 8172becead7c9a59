/*
 * Two enums: tab selector item states, and hit-test areas with None at zero.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
	public enum TabSelectorItemState {
		Normal,
		Active,
		Selected
	}
	public enum SpreadsheetHitTestType {
		None = 0,
		Worksheet = 1,
		TabSelector = 2
	}
}
