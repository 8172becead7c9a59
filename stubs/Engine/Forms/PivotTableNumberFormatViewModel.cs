/* Stand-in for the engine's view model of a pivot field's number format, the second form of the Format Cells
   view (its Number page only): the control it belongs to. */
namespace DevExpress.SyvoRia.Forms {
	public class PivotTableNumberFormatViewModel {
		public PivotTableNumberFormatViewModel(ISpreadsheetControl control) {
			Control = control;
		}
		public ISpreadsheetControl Control { get; private set; }
	}
}
