/*
 * Bar item command UI state for the spreadsheet, adding nothing to the base behavior.
 */
using DevExpress.Office.Internal;
using DevExpress.Office.Utils;
using DevExpress.Garsator.Bars;

namespace DevExpress.SyvoRia.Internal {
	public class SpreadsheetBarItemCommandUIState : BarItemCommandUIState {
		public SpreadsheetBarItemCommandUIState(BarItem item)
			: base(item) {
		}
	}
}
