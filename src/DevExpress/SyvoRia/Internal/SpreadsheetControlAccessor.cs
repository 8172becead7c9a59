/*
 * Holds a non-null SpreadsheetControl, set once at construction, and exposes it through a
 * read-only property.
 */
using DevExpress.Utils;
using DevExpress.Garsator.Spreadsheet;

namespace DevExpress.SyvoRia.Internal {
	public class SpreadsheetControlAccessor {
		readonly SpreadsheetControl control;
		public SpreadsheetControlAccessor(SpreadsheetControl control) {
			Guard.ArgumentNotNull(control, "control");
			this.control = control;
		}
		public SpreadsheetControl SpreadsheetControl { get { return control; } }
	}
}
