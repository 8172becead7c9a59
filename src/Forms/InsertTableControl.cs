/*
 * Dialog body for creating a table from a range: a single reference editor tied to the view
 * model's spreadsheet control, focused once the control is loaded.
 */
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System.Windows;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class InsertTableControl : ReferenceEditBaseControl {
		public InsertTableControl(InsertTableViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			editReference.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(editReference, PositionType.OnWorksheet, null, false, false);
			Loaded += OnLoaded;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			editReference.Focus();
		}
	}
}
