/*
 * Hosts the insert-sheet form, bound to the InsertSheetViewModel it is given.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.SyvoRia.Forms;
	public partial class InsertSheetControl : UserControl {
		public InsertSheetControl(InsertSheetViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
