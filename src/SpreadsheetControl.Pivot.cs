/*
 * The pivot table, chart and picture dialogs that the engine's commands and view models open: each view
 * goes into its host dialog, and when the dialog ends with OK its view model checks its values (an
 * invalid value keeps the dialog open) and applies them. The calculated field and item dialog and the
 * solve order dialog work inside a transaction of the pivot table; the first commits it on OK and
 * rolls it back otherwise, the second, whose only way out is Close, keeps what its buttons did.
 */
using System.Windows;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		#region Pivot table
		public void ShowInsertPivotTableForm(InsertPivotTableViewModel viewModel) {
			ShowForm(new ModelessDXDialog("Create PivotTable"), new InsertPivotTableControl(viewModel), viewModel);
		}
		public void ShowChangeDataSourcePivotTableForm(ChangeDataSourcePivotTableViewModel viewModel) {
			ShowForm(new ModelessDXDialog("Change PivotTable Data Source"), new ChangeDataSourcePivotTableControl(viewModel), viewModel);
		}
		public void ShowMovePivotTableForm(MovePivotTableViewModel viewModel) {
			ShowForm(new ModelessDXDialog("Move PivotTable"), new MovePivotTableControl(viewModel), viewModel);
		}
		public void ShowOptionsPivotTableForm(OptionsPivotTableViewModel viewModel) {
			ShowForm(new OptionsPivotTableControl(viewModel), "PivotTable Options", viewModel);
		}
		public void ShowFieldSettingsPivotTableForm(FieldSettingsPivotTableViewModel viewModel) {
			PivotTableNumberFormatViewModel numberFormatViewModel = new PivotTableNumberFormatViewModel(this, viewModel.NumberFormatIndex);
			ShowForm(new PivotFieldsNumberFormatDXDialog("Field Settings", numberFormatViewModel, viewModel, null), new FieldSettingsPivotTableControl(viewModel), viewModel);
		}
		public void ShowDataFieldSettingsPivotTableForm(DataFieldSettingsPivotTableViewModel viewModel) {
			PivotTableNumberFormatViewModel numberFormatViewModel = new PivotTableNumberFormatViewModel(this, viewModel.NumberFormatIndex);
			ShowForm(new PivotFieldsNumberFormatDXDialog("Value Field Settings", numberFormatViewModel, null, viewModel), new DataFieldSettingsPivotTableControl(viewModel), viewModel);
		}
		public void ShowPivotTableCalculatedFieldItemForm(PivotTableCalculatedFieldItemViewModel viewModel) {
			string title = viewModel is PivotTableCalculatedFieldViewModel ? "Insert Calculated Field" : "Insert Calculated Item";
			PivotTableCalculatedFieldAndItemControl view = new PivotTableCalculatedFieldAndItemControl(viewModel);
			PivotCalculatedFieldAndItemDXDialog dialog = new PivotCalculatedFieldAndItemDXDialog(title);
			dialog.Closing += (sender, e) => {
				if (dialog.DialogResult == true && !viewModel.Validate())
					e.Cancel = true;
			};
			if (ShowModalForm(dialog, view)) {
				viewModel.ApplyChanges();
				viewModel.PivotTable.CommitTransaction();
			}
			else
				viewModel.PivotTable.RollbackTransaction();
		}
		public void ShowPivotTableCalculatedItemSolveOrderForm(PivotTableCalculatedItemSolveOrderViewModel viewModel) {
			PivotTableCalculatedItemSolveOrderControl view = new PivotTableCalculatedItemSolveOrderControl(viewModel);
			ShowModalForm(new PivotCalculatedItemSolveOrderDXDialog("Calculated Item Solve Order", view, viewModel), view);
			viewModel.PivotTable.CommitTransaction();
		}
		public void ShowPivotTableGroupFieldForm(PivotTableGroupFieldViewModel viewModel) {
			PivotTableGroupFieldControl view = new PivotTableGroupFieldControl(viewModel);
			PivotGroupFieldDXDialog dialog = new PivotGroupFieldDXDialog("Grouping", viewModel);
			dialog.Closing += (sender, e) => {
				if (dialog.DialogResult == true && viewModel.IsGroupByDate)
					viewModel.SetGroupBy(view.GetSelectedTimeTypesList());
			};
			ShowForm(dialog, view, viewModel);
		}
		public void ShowPivotTableSortOptionsForm(PivotTableSortOptionsViewModel viewModel) {
			PivotTableSortOptionsDXDialog dialog = new PivotTableSortOptionsDXDialog("Sort", viewModel);
			// The dialog hides while its more options form is open and shows itself again from there,
			// so its values are checked while it closes with OK and applied when it has closed.
			dialog.Closing += (sender, e) => {
				if (dialog.DialogResult == true && !viewModel.Validate())
					e.Cancel = true;
			};
			dialog.Closed += (sender, e) => {
				if (dialog.DialogResult == true)
					viewModel.ApplyChanges();
			};
			ShowModalForm(dialog, new PivotTableSortOptionsControl(viewModel));
		}
		public void ShowPivotTableMoreSortOptionsForm(PivotTableMoreSortOptionsViewModel viewModel) {
			PivotTableMoreSortOptionsDXDialog dialog = new PivotTableMoreSortOptionsDXDialog("More Sort Options", viewModel);
			// Modeless, it forgets a refused OK, so that closing it otherwise is not refused too.
			dialog.Closing += (sender, e) => {
				if (dialog.DialogResult == true && !viewModel.Validate()) {
					e.Cancel = true;
					dialog.DialogResult = null;
				}
			};
			ShowModelessForm(dialog, new PivotTableMoreSortOptionsControl(viewModel), (sender, e) => {
				if (dialog.DialogResult == true)
					viewModel.ApplyChanges();
			});
		}
		public void ShowPivotTableLabelFilterForm(PivotTableLabelFiltersViewModel viewModel) {
			ShowForm(new PivotTableLabelFilterControl(viewModel), "Label Filter", viewModel);
		}
		public void ShowPivotTableValueFilterForm(PivotTableValueFiltersViewModel viewModel) {
			ShowForm(new PivotTableValueFilterControl(viewModel), "Value Filter", viewModel);
		}
		public void ShowPivotTableTop10FilterForm(PivotTableTop10FiltersViewModel viewModel) {
			ShowForm(new PivotTableTop10FilterControl(viewModel), "Top 10 Filter", viewModel);
		}
		public void ShowTop10FilterForm(Top10FilterViewModel viewModel) {
			ShowForm(new Top10FilterControl(viewModel), "Top 10 AutoFilter", viewModel);
		}
		#endregion
		#region Chart and picture
		public void ShowChangeChartTypeForm(ChangeChartTypeViewModel viewModel) {
			ShowForm(new ChangeChartTypeControl(viewModel), "Change Chart Type", viewModel);
		}
		public void ShowChartSelectDataForm(ChartSelectDataViewModel viewModel) {
			ShowForm(new ModelessDXDialog("Select Data Source"), new ChartSelectDataControl(viewModel), viewModel);
		}
		public void ShowMoveChartForm(MoveChartViewModel viewModel) {
			ShowForm(new MoveChartControl(viewModel), "Move Chart", viewModel);
		}
		public void ShowFormatPictureForm(FormatPictureViewModel viewModel) {
			ShowForm(new FormatPictureControl(viewModel), "Format Picture", viewModel);
		}
		#endregion
	}
}
