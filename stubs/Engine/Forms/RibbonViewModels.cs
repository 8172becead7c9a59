/* Stand-in for the engine's view model that the ribbon's Format as Table gallery hands to the
   FormatAsTable command: the range to format, the table style and whether the range has headers. */
namespace DevExpress.SyvoRia.Forms {
	public class FormatAsTableViewModel {
		public FormatAsTableViewModel(ISpreadsheetControl control) {
			Control = control;
		}
		public ISpreadsheetControl Control { get; private set; }
		public string Reference { get; set; }
		public string Style { get; set; }
		public bool HasHeaders { get; set; }
	}
}
