/* Arguments of the control's CustomCellEdit event (src/SpreadsheetCustomCellEditEventHandler.cs). */
using System;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetCustomCellEditEventArgs : EventArgs {
	}
}
