/* Stand-in for the engine's pivot table dialog commands: each makes its dialog's view model for the active
   pivot table (the top 10 AutoFilter's for the active table) and has the control show the dialog; the
   control's show methods for the pivot table and filter dialogs. */
using System;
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
	// one of the active cell's column within the table's range, else the last.
	public abstract class PivotTableDialogCommandBase : SpreadsheetCommand {
		protected PivotTableDialogCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected Worksheet ActiveSheet { get { return Control.InnerControl.DocumentModel.ActiveSheet; } }
		protected PivotTable PivotTable { get { return ActiveSheet.TryGetActiveTableBase() as PivotTable; } }
		protected int ActiveFieldIndex {
			get {
				int column = ActiveSheet.Selection.ActiveCell.Column - PivotTable.Range.TopLeft.Column;
				return Math.Min(column, PivotTable.Cache.CacheFields.Count - 1);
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
	public class PivotTableFieldSettingsCommand : PivotTableDialogCommandBase {
		public PivotTableFieldSettingsCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableFieldSettings) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowFieldSettingsPivotTableForm(new FieldSettingsPivotTableViewModel(Control, PivotTable, ActiveFieldIndex));
		}
	}
	// Open to the data field of the active field; a field that is no data field has none.
	public class PivotTableDataFieldSettingsCommand : PivotTableDialogCommandBase {
		public PivotTableDataFieldSettingsCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableDataFieldSettings) {
		}
		internal int DataFieldIndex {
			get {
				int fieldIndex = ActiveFieldIndex;
				for (int i = 0; i < PivotTable.DataFields.Count; i++)
					if (PivotTable.DataFields[i].FieldIndex == fieldIndex)
						return i;
				return -1;
			}
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled = state.Enabled && DataFieldIndex >= 0;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowDataFieldSettingsPivotTableForm(new DataFieldSettingsPivotTableViewModel(Control, PivotTable, DataFieldIndex));
		}
	}
	// The ribbon's Field Settings: Value Field Settings for a data field, else Field Settings.
	public class SelectFieldTypePivotTableCommand : PivotTableDialogCommandBase {
		public SelectFieldTypePivotTableCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.SelectFieldTypePivotTable) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			PivotTableDataFieldSettingsCommand dataFieldCommand = new PivotTableDataFieldSettingsCommand(Control);
			if (dataFieldCommand.DataFieldIndex >= 0)
				dataFieldCommand.ForceExecute(state);
			else
				new PivotTableFieldSettingsCommand(Control).ForceExecute(state);
		}
	}
	public class PivotTableSortOptionsCommand : PivotTableDialogCommandBase {
		public PivotTableSortOptionsCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableSortOptions) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableSortOptionsForm(new PivotTableSortOptionsViewModel(Control, PivotTable, ActiveFieldIndex));
		}
	}
	public class PivotTableLabelFilterCommand : PivotTableDialogCommandBase {
		public PivotTableLabelFilterCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableLabelFilter) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableLabelFilterForm(new PivotTableLabelFiltersViewModel(Control, PivotTable, ActiveFieldIndex));
		}
	}
	public class PivotTableValueFilterCommand : PivotTableDialogCommandBase {
		public PivotTableValueFilterCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableValueFilter) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableValueFilterForm(new PivotTableValueFiltersViewModel(Control, PivotTable, ActiveFieldIndex));
		}
	}
	public class PivotTableTop10FilterCommand : PivotTableDialogCommandBase {
		public PivotTableTop10FilterCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.PivotTableTop10Filter) {
		}
		protected override bool NeedsFields { get { return true; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowPivotTableTop10FilterForm(new PivotTableTop10FiltersViewModel(Control, PivotTable, ActiveFieldIndex));
		}
	}
	// The top 10 AutoFilter of the active cell's column, over the table that holds the active cell.
	public class DataFilterTop10Command : SpreadsheetCommand {
		public DataFilterTop10Command(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.DataFilterTop10) {
		}
		Table Table { get { return Control.InnerControl.DocumentModel.ActiveSheet.TryGetActiveTableBase() as Table; } }
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled = state.Enabled && Table != null;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowTop10FilterForm(new Top10FilterViewModel(Control, Table.Range));
		}
	}
}
