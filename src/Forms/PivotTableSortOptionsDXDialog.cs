/*
 * Pivot table sort options dialog that shares its view model with a nested more-options form. The
 * constructor registers the dialog as the view model's ISortOptionsForm, so the nested form can
 * call back through Show and Update. The No button is reused as the More Options button. Clicking
 * it refreshes the view model's reference and asks the control to open the nested form with a view
 * model built from this one. When the recorded button result is No, closing is cancelled and the
 * window is only hidden, so the same instance can be reshown later through ISortOptionsForm.Show.
 */
using DevExpress.Utils;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class PivotTableSortOptionsDXDialog : CustomDXDialog, ISortOptionsForm {
		PivotTableSortOptionsViewModel viewModel;
		MessageBoxResult messageBoxResult;
		public PivotTableSortOptionsDXDialog(string title, PivotTableSortOptionsViewModel viewModel)
			: base(title) {
			this.viewModel = viewModel;
			this.viewModel.SortOptionsForm = this;
		}
		public override bool HasCustomFooter { get { return true; } }
		Button MoreOptionsButton { get { return NoButton; } }
		protected override void ApplyDialogButtonProperty() {
			base.ApplyDialogButtonProperty();
			SetButtonVisibilities(true, true, false, true, false);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			SetupButton(SpreadsheetControlStringId.Caption_PivotTableSortOptionsMoreOptions);
			InitializeButtons(MoreOptionsButton);
			SubscribeEvents();
		}
		protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {
			// Records which button ended the dialog so that OnClosingForm can choose between
			// hiding and closing.
			this.messageBoxResult = messageBoxResult;
			base.OnButtonClick(result, messageBoxResult);
		}
		void SetupButton(SpreadsheetControlStringId stringId) {
			if (MoreOptionsButton == null)
				return;
			MoreOptionsButton.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
		}
		void SubscribeEvents() {
			MoreOptionsButton.Click += new System.Windows.RoutedEventHandler(ShowMoreSortOptionsDialog_Click);
			this.Closing += new System.ComponentModel.CancelEventHandler(OnClosingForm);
		}
		void OnClosingForm(object sender, System.ComponentModel.CancelEventArgs e) {
			if (this.messageBoxResult == MessageBoxResult.No) {
				e.Cancel = true;
				Hide();
			}
		}
		void ShowMoreSortOptionsDialog_Click(object sender, System.Windows.RoutedEventArgs e) {
			// The reference is recomputed before the nested view model is built, because that view
			// model is created from this view model's current state.
			viewModel.Reference = viewModel.GetReference();
			viewModel.Control.ShowPivotTableMoreSortOptionsForm(new PivotTableMoreSortOptionsViewModel(viewModel));
		}
		void ISortOptionsForm.Show() {
			messageBoxResult = MessageBoxResult.None;
			ShowDialog();
		}
		/// <summary>
		/// Copies the choices made in the more-options form back into this dialog's view model,
		/// overwriting its reference, selection, item references and axis.
		/// </summary>
		void ISortOptionsForm.Update(PivotTableMoreSortOptionsViewModel viewModel) {
			this.viewModel.HasSortingByDataField = viewModel.HasSortingByDataField;
			this.viewModel.SortingDataFieldIndex = viewModel.SortingDataFieldIndex;
			// Only the field index for the current sort direction is updated; the other direction
			// keeps its previous value. The index is turned into its display string through the
			// view model.
			if (this.viewModel.SortTypeAscending)
				this.viewModel.SortingFieldIndexAscending = this.viewModel.GetSortingFieldStringByInt(viewModel.SortingDataFieldIndex);
			else
				this.viewModel.SortingFieldIndexDescending = this.viewModel.GetSortingFieldStringByInt(viewModel.SortingDataFieldIndex);
			this.viewModel.SortAutomatically = viewModel.SortAutomatically;
			this.viewModel.SortByGrandTotal = viewModel.SortByGrandTotal;
			this.viewModel.Reference = viewModel.Reference;
			this.viewModel.Selection = viewModel.Selection;
			this.viewModel.ItemReferences = viewModel.ItemReferences;
			this.viewModel.Axis = viewModel.Axis;
		}
	}
}
