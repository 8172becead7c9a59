/*
 * The control's options, attached to the inner control's DocumentOptions when the control is created.
 */
namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		SpreadsheetControlOptions options;
		public SpreadsheetControlOptions Options { get { return options; } }
		void CreateOptions() {
			options = new SpreadsheetControlOptions(innerControl.Options);
		}
	}
}
