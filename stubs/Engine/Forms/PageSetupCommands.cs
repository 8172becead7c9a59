/* Stand-in for the engine's commands of the page setup and hyperlink dialogs (each page setup command opens
   the dialog at its own page), and of the command that sets the sheet's paper size to the state's EditValue. */
using System.Drawing.Printing;
using DevExpress.SyvoRia.Forms;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		bool ShowPageSetupForm(PageSetupViewModel viewModel);
		bool ShowHeaderFooterForm(HeaderFooterViewModel viewModel);
		bool ShowHyperlinkForm(HyperlinkViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	public abstract class PageSetupFormCommandBase : SpreadsheetCommand {
		readonly PageSetupFormInitialTabPage initialTabPage;
		protected PageSetupFormCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id, PageSetupFormInitialTabPage initialTabPage)
			: base(control, id) {
			this.initialTabPage = initialTabPage;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPageSetupForm(new PageSetupViewModel(Control, initialTabPage));
		}
	}
	public class PageSetupCommand : PageSetupFormCommandBase {
		public PageSetupCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetup, PageSetupFormInitialTabPage.Page) {
		}
	}
	public class PageSetupMorePaperSizesCommand : PageSetupFormCommandBase {
		public PageSetupMorePaperSizesCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupMorePaperSizes, PageSetupFormInitialTabPage.Page) {
		}
	}
	public class PageSetupCustomMarginsCommand : PageSetupFormCommandBase {
		public PageSetupCustomMarginsCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupCustomMargins, PageSetupFormInitialTabPage.Margins) {
		}
	}
	public class PageSetupSheetCommand : PageSetupFormCommandBase {
		public PageSetupSheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupSheet, PageSetupFormInitialTabPage.Sheet) {
		}
	}
	public class PageSetupPrintTitlesCommand : PageSetupFormCommandBase {
		public PageSetupPrintTitlesCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupPrintTitles, PageSetupFormInitialTabPage.Sheet) {
		}
	}
	public class PageSetupSetPaperKindCommand : SpreadsheetCommand {
		public PageSetupSetPaperKindCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupSetPaperKind) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			if (state.EditValue is PaperKind)
				Control.InnerControl.DocumentModel.ActiveSheet.PrintSetup.PaperKind = (PaperKind)state.EditValue;
		}
	}
	public class InsertHyperlinkCommand : SpreadsheetCommand {
		public InsertHyperlinkCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.InsertHyperlink) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowHyperlinkForm(new HyperlinkViewModel(Control));
		}
	}
}
