/*
 * The page setup dialog: the Page, Margins, Header/Footer and Sheet pages over the page setup view model,
 * opened at the page its command asks for. The Sheet page's reference editors pick cells in the control;
 * their collapse button collapses the dialog to the editor, whichever page was shown when it loaded.
 */
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class PageSetupControl : ReferenceEditBaseControl {
		public PageSetupControl(PageSetupViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			tabControl.SelectedIndex = (int)viewModel.InitialTabPage;
			sheetPage.edtPrintAria.SpreadsheetControl = viewModel.Control;
			sheetPage.edtRowsToRepeat.SpreadsheetControl = viewModel.Control;
			sheetPage.edtColumnsToRepeat.SpreadsheetControl = viewModel.Control;
			SubscribeReferenceEdit(sheetPage.edtPrintAria);
			SubscribeReferenceEdit(sheetPage.edtRowsToRepeat);
			SubscribeReferenceEdit(sheetPage.edtColumnsToRepeat);
		}
		protected override bool AllowSubscribeEventsOnLoaded { get { return false; } }
	}
}
