/*
 * The page setup dialog: the Page, Margins, Header/Footer and Sheet pages over the page setup view model,
 * opened at the page its command asks for. The Sheet page's reference editors pick cells in the control.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class PageSetupControl : UserControl {
		public PageSetupControl(PageSetupViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			tabControl.SelectedIndex = (int)viewModel.InitialTabPage;
			sheetPage.edtPrintAria.SpreadsheetControl = viewModel.Control;
			sheetPage.edtRowsToRepeat.SpreadsheetControl = viewModel.Control;
			sheetPage.edtColumnsToRepeat.SpreadsheetControl = viewModel.Control;
		}
	}
}
