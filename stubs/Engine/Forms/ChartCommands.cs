/* Stand-in for the engine's chart dialog commands: each makes its dialog's view model for the selected chart
   (Format Picture's for the selected picture) and has the control show the dialog; the control's show methods for the chart and picture dialogs;
   the commands that apply the chart layout and style galleries' choice to the selected chart. */
using DevExpress.SyvoRia.Commands.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		void ShowChangeChartTypeForm(ChangeChartTypeViewModel viewModel);
		void ShowChartSelectDataForm(ChartSelectDataViewModel viewModel);
		void ShowMoveChartForm(MoveChartViewModel viewModel);
		void ShowFormatPictureForm(FormatPictureViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	public abstract class ChartDialogCommandBase : SpreadsheetCommand {
		protected ChartDialogCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected Chart Chart { get { return Control.InnerControl.DocumentModel.ActiveSheet.Selection.SelectedChart; } }
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled = state.Enabled && Chart != null;
		}
	}
	public class ChartChangeTypeCommand : ChartDialogCommandBase {
		public ChartChangeTypeCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ChartChangeType) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowChangeChartTypeForm(new ChangeChartTypeViewModel(Control, Chart));
		}
	}
	public class ChartSelectDataCommand : ChartDialogCommandBase {
		public ChartSelectDataCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ChartSelectData) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowChartSelectDataForm(new ChartSelectDataViewModel(Control, Chart));
		}
	}
	public class MoveChartCommand : ChartDialogCommandBase {
		public MoveChartCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.MoveChart) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowMoveChartForm(new MoveChartViewModel(Control, Chart));
		}
	}
	// The chart layout and style galleries hand their choice over as the state's EditValue: a layout
	// modifier, a style number.
	public class ModifyChartLayoutCommand : ChartDialogCommandBase {
		public ModifyChartLayoutCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ModifyChartLayout) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			ChartLayoutModifier modifier = state.EditValue as ChartLayoutModifier;
			if (modifier != null)
				modifier.Apply(Chart);
		}
	}
	public class ModifyChartStyleCommand : ChartDialogCommandBase {
		public ModifyChartStyleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ModifyChartStyle) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			if (state.EditValue is int)
				Chart.Style = (int)state.EditValue;
		}
	}
	public class FormatPictureCommand : SpreadsheetCommand {
		public FormatPictureCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatPicture) {
		}
		Picture Picture {
			get {
				SheetViewSelection selection = Control.InnerControl.DocumentModel.ActiveSheet.Selection;
				return selection.SelectedDrawingIndexes.Count > 0 ? selection.Sheet.DrawingObjects[selection.SelectedDrawingIndexes[0]] as Picture : null;
			}
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled = state.Enabled && Picture != null;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowFormatPictureForm(new FormatPictureViewModel(Control, Picture));
		}
	}
}
