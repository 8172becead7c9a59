/* Stand-in for the engine's Format Cells commands: each makes the dialog's view model for the control, on
   the page its id names, and has the control show the dialog. */
using DevExpress.SyvoRia.Forms;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		void ShowFormatCellsForm(FormatCellsViewModel viewModel);
		void ShowFillEffectsForm(FillEffectsFormatCellsViewModel viewModel);
		bool ShowPivotTableNumberFormatForm(PivotTableNumberFormatViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	public abstract class FormatCellsCommandBase : SpreadsheetCommand {
		readonly FormatCellsFormInitialTabPage initialTabPage;
		protected FormatCellsCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id, FormatCellsFormInitialTabPage initialTabPage)
			: base(control, id) {
			this.initialTabPage = initialTabPage;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowFormatCellsForm(new FormatCellsViewModel(Control, initialTabPage));
		}
	}
	public class FormatCellsContextMenuItemCommand : FormatCellsCommandBase {
		public FormatCellsContextMenuItemCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatCellsContextMenuItem, FormatCellsFormInitialTabPage.TabNumber) {
		}
	}
	public class FormatCellsNumberCommand : FormatCellsCommandBase {
		public FormatCellsNumberCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatCellsNumber, FormatCellsFormInitialTabPage.TabNumber) {
		}
	}
	public class FormatCellsAlignmentCommand : FormatCellsCommandBase {
		public FormatCellsAlignmentCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatCellsAlignment, FormatCellsFormInitialTabPage.TabAlignment) {
		}
	}
	public class FormatCellsFontCommand : FormatCellsCommandBase {
		public FormatCellsFontCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatCellsFont, FormatCellsFormInitialTabPage.TabFont) {
		}
	}
}
