/* Stand-in for the engine's pivot table dialog commands: each makes its dialog's view model for the active
   pivot table and has the control show the dialog; the control's show methods for the pivot table dialogs. */
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		void ShowInsertPivotTableForm(InsertPivotTableViewModel viewModel);
		void ShowChangeDataSourcePivotTableForm(ChangeDataSourcePivotTableViewModel viewModel);
		void ShowMovePivotTableForm(MovePivotTableViewModel viewModel);
		void ShowOptionsPivotTableForm(OptionsPivotTableViewModel viewModel);
		void ShowFieldSettingsPivotTableForm(FieldSettingsPivotTableViewModel viewModel);
		void ShowDataFieldSettingsPivotTableForm(DataFieldSettingsPivotTableViewModel viewModel);
		void ShowPivotTableCalculatedFieldItemForm(PivotTableCalculatedFieldItemViewModel viewModel);
		void ShowPivotTableCalculatedItemSolveOrderForm(PivotTableCalculatedItemSolveOrderViewModel viewModel);
		void ShowPivotTableGroupFieldForm(PivotTableGroupFieldViewModel viewModel);
		void ShowPivotTableSortOptionsForm(PivotTableSortOptionsViewModel viewModel);
		void ShowPivotTableMoreSortOptionsForm(PivotTableMoreSortOptionsViewModel viewModel);
		void ShowPivotTableLabelFilterForm(PivotTableLabelFiltersViewModel viewModel);
		void ShowPivotTableValueFilterForm(PivotTableValueFiltersViewModel viewModel);
		void ShowPivotTableTop10FilterForm(PivotTableTop10FiltersViewModel viewModel);
		void ShowTop10FilterForm(Top10FilterViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	// A pivot table dialog is open to the pivot table that holds the active cell. Its active field is the
	// one whose name the active cell shows, else the first.
	public abstract class PivotTableDialogCommandBase : SpreadsheetCommand {
		protected PivotTableDialogCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected Worksheet ActiveSheet { get { return Control.InnerControl.DocumentModel.ActiveSheet; } }
		protected PivotTable PivotTable { get { return ActiveSheet.TryGetActiveTableBase() as PivotTable; } }
		protected int ActiveFieldIndex {
			get {
				ICell cell = ActiveSheet.TryGetCell(ActiveSheet.Selection.ActiveCell.Column, ActiveSheet.Selection.ActiveCell.Row);
				for (int i = 0; cell != null && i < PivotTable.Cache.CacheFields.Count; i++)
					if (PivotTable.Cache.CacheFields[i].Name == cell.Text)
						return i;
				return 0;
			}
		}
		protected virtual bool NeedsFields { get { return false; } }
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled = state.Enabled && PivotTable != null && (!NeedsFields || PivotTable.Cache.CacheFields.Count > 0);
		}
	}
	public class InsertPivotTableCommand : SpreadsheetCommand {
		public InsertPivotTableCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.InsertPivotTable) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowInsertPivotTableForm(new InsertPivotTableViewModel(Control));
		}
	}
	public class ChangeDataSourcePivotTableCommand : PivotTableDialogCommandBase {
		public ChangeDataSourcePivotTableCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ChangeDataSourcePivotTable) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowChangeDataSourcePivotTableForm(new ChangeDataSourcePivotTableViewModel(Control, PivotTable));
		}
	}
	public class MovePivotTableCommand : PivotTableDialogCommandBase {
		public MovePivotTableCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.MovePivotTable) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowMovePivotTableForm(new MovePivotTableViewModel(Control, PivotTable));
		}
	}
	public class OptionsPivotTableCommand : PivotTableDialogCommandBase {
		public OptionsPivotTableCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.OptionsPivotTable) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowOptionsPivotTableForm(new OptionsPivotTableViewModel(Control, PivotTable));
		}
	}
	public class PivotTableCalculatedFieldCommand : PivotTableDialogCommandBase {
		public PivotTableCalculatedFieldCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableCalculatedField) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableCalculatedFieldItemForm(new PivotTableCalculatedFieldViewModel(Control, PivotTable));
		}
	}
	public class PivotTableCalculatedItemCommand : PivotTableDialogCommandBase {
		public PivotTableCalculatedItemCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableCalculatedItem) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableCalculatedFieldItemForm(new PivotTableCalculatedItemViewModel(Control, PivotTable, ActiveFieldIndex));
		}
	}
	public class PivotTableCalculatedItemSolveOrderCommand : PivotTableDialogCommandBase {
		public PivotTableCalculatedItemSolveOrderCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableCalculatedItemSolveOrder) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableCalculatedItemSolveOrderForm(new PivotTableCalculatedItemSolveOrderViewModel(Control, PivotTable));
		}
	}
	public class PivotTableGroupFieldCommand : PivotTableDialogCommandBase {
		public PivotTableGroupFieldCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableGroupField) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableGroupFieldForm(new PivotTableGroupFieldViewModel(Control, PivotTable, ActiveFieldIndex));
		}
	}
}
