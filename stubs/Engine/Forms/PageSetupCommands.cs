/* Stand-in for the engine's commands of the page setup and hyperlink dialogs (each page setup command opens
   the dialog at its own page), of the command that sets the sheet's paper size to the state's EditValue, and
   of the orientation and margin preset commands. */
using System.Drawing.Printing;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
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
	// Sets the sheet's orientation, and shows checked while the sheet has it.
	public abstract class PageSetupOrientationCommandBase : SpreadsheetCommand {
		readonly PageOrientation orientation;
		protected PageSetupOrientationCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id, PageOrientation orientation)
			: base(control, id) {
			this.orientation = orientation;
		}
		PrintSetup PrintSetup { get { return Control.InnerControl.DocumentModel.ActiveSheet.PrintSetup; } }
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Checked = state.Enabled && PrintSetup.Orientation == orientation;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			PrintSetup.Orientation = orientation;
		}
	}
	public class PageSetupOrientationPortraitCommand : PageSetupOrientationCommandBase {
		public PageSetupOrientationPortraitCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupOrientationPortrait, PageOrientation.Portrait) {
		}
	}
	public class PageSetupOrientationLandscapeCommand : PageSetupOrientationCommandBase {
		public PageSetupOrientationLandscapeCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupOrientationLandscape, PageOrientation.Landscape) {
		}
	}
	// Sets the sheet's six margins (top, bottom, left, right, header, footer, in inches) to a preset.
	public abstract class PageSetupMarginsCommandBase : SpreadsheetCommand {
		readonly double[] margins;
		protected PageSetupMarginsCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id, params double[] margins)
			: base(control, id) {
			this.margins = margins;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.InnerControl.DocumentModel.ActiveSheet.PrintSetup.SetMargins(margins[0], margins[1], margins[2], margins[3], margins[4], margins[5]);
		}
	}
	public class PageSetupMarginsNormalCommand : PageSetupMarginsCommandBase {
		public PageSetupMarginsNormalCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupMarginsNormal, 0.75, 0.75, 0.7, 0.7, 0.3, 0.3) {
		}
	}
	public class PageSetupMarginsWideCommand : PageSetupMarginsCommandBase {
		public PageSetupMarginsWideCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupMarginsWide, 1, 1, 1, 1, 0.5, 0.5) {
		}
	}
	public class PageSetupMarginsNarrowCommand : PageSetupMarginsCommandBase {
		public PageSetupMarginsNarrowCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PageSetupMarginsNarrow, 0.75, 0.75, 0.25, 0.25, 0.3, 0.3) {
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
