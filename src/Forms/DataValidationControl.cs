/*
 * Data validation page whose two formula boxes are reference editors tied to the view model's
 * spreadsheet control. Date and time formulas are prepared in the view model before the editors
 * are set up. The apply-to-all-cells check box passes its state to the view model's SetSelection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class DataValidationControl : ReferenceEditBaseControl, IComponentConnector {
		DataValidationViewModel viewModel;
		public DataValidationControl(DataValidationViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			this.viewModel = viewModel;
			viewModel.PrepareDateTimeFormulas();
			InitializeReferenceEditor(edtFormula1,viewModel.Control);
			InitializeReferenceEditor(edtFormula2, viewModel.Control);
		}
		void InitializeReferenceEditor(ReferenceEdit edit, DevExpress.SyvoRia.ISpreadsheetControl control) {
			edit.SpreadsheetControl = control;
			// Both formula editors are set up the same way, with the absolute position type and
			// "=" as the prefix argument.
			SetUpReferenceEditor(edit, DevExpress.SyvoRia.Model.PositionType.Absolute, "=", false, false);
		}
		void chkApplyToAllCells_OnCheckedChanged(object sender, System.EventArgs e) {
			bool? isChecked = ((CheckEdit)sender).IsChecked;
			// An indeterminate check state (null) is ignored, so the selection is only changed on
			// a definite true or false.
			if (isChecked.HasValue)
				viewModel.SetSelection(isChecked.Value);
		}
	}
}
