/*
 * The Format Cells and conditional formatting dialogs the control shows for its commands. A modal
 * form is not closed with OK while its view's or its view model's check fails; on OK its view model
 * applies its values, on Cancel nothing is applied. The rules manager, the new/edit rule form and the
 * negative value and axis settings of a data bar are modeless: the rules manager applies each change
 * at once, the rule form applies its rule when closed with OK unless the rules manager that opened it
 * takes the result. The number format of a pivot field shows only the Number page, and its command
 * keeps the index chosen there when the form is closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		/// <summary>
		/// ShowConditionalFormattingRuleForm indexes this table by the view model's CommandId. A
		/// command with no key here throws KeyNotFoundException instead of showing a form.
		/// </summary>
		static readonly Dictionary<SpreadsheetCommandId, SpreadsheetControlStringId> ruleFormTitles = new Dictionary<SpreadsheetCommandId, SpreadsheetControlStringId>() {
			{ SpreadsheetCommandId.ConditionalFormattingGreaterThanRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingGreaterThanForm },
			{ SpreadsheetCommandId.ConditionalFormattingLessThanRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingLessThanForm },
			{ SpreadsheetCommandId.ConditionalFormattingEqualToRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingEqualToForm },
			{ SpreadsheetCommandId.ConditionalFormattingTextContainsRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingTextContainsForm },
			{ SpreadsheetCommandId.ConditionalFormattingBetweenRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingBetweenForm },
			{ SpreadsheetCommandId.ConditionalFormattingDateOccurringRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingDateOccurringForm },
			{ SpreadsheetCommandId.ConditionalFormattingDuplicateValuesRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingDuplicateValuesForm },
			{ SpreadsheetCommandId.ConditionalFormattingTop10RuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingTop10Form },
			{ SpreadsheetCommandId.ConditionalFormattingTop10PercentRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingTop10PercentForm },
			{ SpreadsheetCommandId.ConditionalFormattingBottom10RuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingBottom10Form },
			{ SpreadsheetCommandId.ConditionalFormattingBottom10PercentRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingBottom10PercentForm },
			{ SpreadsheetCommandId.ConditionalFormattingAboveAverageRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingAboveAverageForm },
			{ SpreadsheetCommandId.ConditionalFormattingBelowAverageRuleCommand, SpreadsheetControlStringId.Caption_ConditionalFormattingBelowAverageForm }
		};
		/// <summary>
		/// Every OK attempt calls isValid, and a false result cancels the close, while Cancel
		/// closes without a check. The delegate lets a caller check either its view's editors or
		/// its view model. The refused DialogResult is left as it is, and every caller here shows
		/// these dialogs modally.
		/// </summary>
		CustomDXDialog CreateCheckedDialog(SpreadsheetControlStringId title, Func<bool> isValid) {
			CustomDXDialog dialog = new CustomDXDialog(GarsatorSpreadsheetLocalizer.GetString(title), DialogButtons.OkCancel);
			dialog.Closing += (sender, e) => {
				if (dialog.DialogResult == true && !isValid())
					e.Cancel = true;
			};
			return dialog;
		}
		#region Format Cells
		public void ShowFormatCellsForm(FormatCellsViewModel viewModel) {
			FormatCellsControl view = new FormatCellsControl(viewModel);
			// The cast uses the enum's number as the tab index, so InitialTabPage values must
			// follow the order of the control's tabs.
			view.tabControl.SelectedIndex = (int)viewModel.InitialTabPage;
			// The view's editors, not the view model, decide whether OK may close the form.
			// Changes are applied only after a valid OK.
			if (ShowModalForm(CreateCheckedDialog(SpreadsheetControlStringId.Caption_FormatCellsForm, view.ValidateEditors), view))
				viewModel.ApplyChanges();
		}
		public bool ShowPivotTableNumberFormatForm(PivotTableNumberFormatViewModel viewModel) {
			FormatCellsControl view = new FormatCellsControl(viewModel);
			// Sets no tab and applies nothing. The caller gets only the OK result and reads the
			// view model itself.
			return ShowModalForm(CreateCheckedDialog(SpreadsheetControlStringId.Caption_FormatCellsForm, view.ValidateEditors), view);
		}
		public void ShowFillEffectsForm(FillEffectsFormatCellsViewModel viewModel) {
			// This overload makes an unchecked OK/Cancel dialog, so any OK closes it and then
			// applies.
			if (ShowModalForm(new FillEffectsFormatCellsControl(viewModel), GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FillEffectsForm)))
				viewModel.ApplyChanges();
		}
		#endregion
		#region Conditional formatting
		public void ShowConditionalFormattingRulesManagerForm(ConditionalFormattingRulesManagerViewModel viewModel) {
			ModelessDXDialog dialog = new ModelessDXDialog(GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerForm), DialogButtons.OkCancel);
			// Has no close handler. The method returns once the dialog is shown, and its OK or
			// Cancel is never read here.
			ShowModelessForm(dialog, new ConditionalFormattingRulesManagerControl(viewModel), null);
		}
		public void ShowNewEditConditionalFormattingRuleForm(ConditionalFormattingRuleViewModelBase viewModel, EventHandler onClosed) {
			SpreadsheetControlStringId title = viewModel.IsNewRuleViewModel ? SpreadsheetControlStringId.Caption_ConditionalFormattingNewRuleForm : SpreadsheetControlStringId.Caption_ConditionalFormattingEditRuleForm;
			ModelessDXDialog dialog = new ModelessDXDialog(GarsatorSpreadsheetLocalizer.GetString(title), DialogButtons.OkCancel);
			// A caller's handler replaces the default one entirely, so with a handler this method
			// never applies the rule itself.
			if (onClosed == null)
				onClosed = (sender, e) => {
					// Reads the result after the dialog has closed. No Closing check is attached,
					// so any OK applies.
					if (dialog.DialogResult == true)
						viewModel.ApplyChanges();
				};
			ShowModelessForm(dialog, new NewEditConditionalFormattingRuleControl(viewModel), onClosed);
		}
		public void ShowConditionalFormattingFormatCellsForm(ConditionalFormattingFormatCellsViewModel viewModel) {
			if (ShowModalForm(new ConditionalFormattingFormatCellsControl(viewModel), GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_FormatCellsForm)))
				viewModel.ApplyChanges();
		}
		public void ShowConditionalFormattingDataBarNegativeValueAndAxisForm(ConditionalFormattingDataBarNegativeValueAndAxisViewModel viewModel) {
			ModelessDXDialog dialog = new ModelessDXDialog(GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_ConditionalFormattingNegativeValueAndAxisForm), DialogButtons.OkCancel);
			// Returns immediately. The values are applied later, from Closed, and only if the
			// dialog ended with OK.
			ShowModelessForm(dialog, new ConditionalFormattingDataBarNegativeValueAndAxisControl(viewModel), (sender, e) => {
				if (dialog.DialogResult == true)
					viewModel.ApplyChanges();
			});
		}
		public void ShowConditionalFormattingHighlightCellsRuleForm(ConditionalFormattingHighlightCellsRuleViewModel viewModel) {
			ShowConditionalFormattingRuleForm(viewModel, new ConditionalFormattingHighlightCellsRuleControl(viewModel));
		}
		public void ShowConditionalFormattingTextRuleForm(ConditionalFormattingTextRuleViewModel viewModel) {
			// Shares the highlight-cells view with the method above. The title still differs,
			// because it comes from the text view model's CommandId.
			ShowConditionalFormattingRuleForm(viewModel, new ConditionalFormattingHighlightCellsRuleControl(viewModel));
		}
		public void ShowConditionalFormattingBetweenRuleForm(ConditionalFormattingBetweenRuleViewModel viewModel) {
			ShowConditionalFormattingRuleForm(viewModel, new ConditionalFormattingBetweenRuleControl(viewModel));
		}
		public void ShowConditionalFormattingDateOccurringRuleForm(ConditionalFormattingDateOccurringRuleViewModel viewModel) {
			ShowConditionalFormattingRuleForm(viewModel, new ConditionalFormattingDateOccurringRuleControl(viewModel));
		}
		public void ShowConditionalFormattingDuplicateValuesRuleForm(ConditionalFormattingDuplicateValuesRuleViewModel viewModel) {
			ShowConditionalFormattingRuleForm(viewModel, new ConditionalFormattingDuplicateValuesRuleControl(viewModel));
		}
		public void ShowConditionalFormattingTopBottomRuleForm(ConditionalFormattingTopBottomRuleViewModel viewModel) {
			ShowConditionalFormattingRuleForm(viewModel, new ConditionalFormattingTopBottomRuleControl(viewModel));
		}
		public void ShowConditionalFormattingAverageRuleForm(ConditionalFormattingAverageRuleViewModel viewModel) {
			ShowConditionalFormattingRuleForm(viewModel, new ConditionalFormattingAverageRuleControl(viewModel));
		}
		void ShowConditionalFormattingRuleForm(ConditionalFormattingViewModelBase viewModel, FrameworkElement view) {
			// The title comes from the command, and the view model's Validate guards OK. For
			// example, a top/bottom view model whose CommandId is
			// ConditionalFormattingTop10PercentRuleCommand gets
			// Caption_ConditionalFormattingTop10PercentForm and applies only after a valid OK.
			if (ShowModalForm(CreateCheckedDialog(ruleFormTitles[viewModel.CommandId], viewModel.Validate), view))
				viewModel.ApplyChanges();
		}
		#endregion
	}
}
