/*
 * Ribbon category command that sets its own visibility from a freshly created command for its id.
 * The category shows only when that command is both visible and enabled.
 */
using DevExpress.Garsator.Spreadsheet;
using DevExpress.SyvoRia.Commands;
using DevExpress.Garsator.Bars;
using DevExpress.Utils.Commands;
namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class SpreadsheetCategoryUICommand : SpreadsheetUICommand {
		public SpreadsheetCategoryUICommand(SpreadsheetControl spreadsheet, SpreadsheetCommandId id)
			: base(spreadsheet, id) {
		}
		public void UpdateRibbonPageCategoryState() {
			if (!ReferenceEquals(this.Spreadsheet, null)) {
				// The count is lowered in the finally block, which also runs on the early return
				// when no command exists.
				IncCanExecuteCount();
				try {
					SpreadsheetCommand command = this.Spreadsheet.CreateCommand(CommandId);
					if (command == null)
						return;
					ICommandUIState state = command.CreateDefaultCommandUIState();
					command.UpdateUIState(state);
					IsVisible = state.Visible && state.Enabled;
				}
				finally {
					DecCanExecuteCount();
				}
			}
		}
	}
}
