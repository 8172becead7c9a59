/* Stand-in for the engine's conditional formatting dialog commands: each makes the view model of its dialog
   for the control and has the control show the dialog. */
using System;
using DevExpress.SyvoRia.Forms;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		void ShowConditionalFormattingRulesManagerForm(ConditionalFormattingRulesManagerViewModel viewModel);
		void ShowNewEditConditionalFormattingRuleForm(ConditionalFormattingRuleViewModelBase viewModel, EventHandler onClosed);
		void ShowConditionalFormattingFormatCellsForm(ConditionalFormattingFormatCellsViewModel viewModel);
		void ShowConditionalFormattingDataBarNegativeValueAndAxisForm(ConditionalFormattingDataBarNegativeValueAndAxisViewModel viewModel);
		void ShowConditionalFormattingHighlightCellsRuleForm(ConditionalFormattingHighlightCellsRuleViewModel viewModel);
		void ShowConditionalFormattingTextRuleForm(ConditionalFormattingTextRuleViewModel viewModel);
		void ShowConditionalFormattingBetweenRuleForm(ConditionalFormattingBetweenRuleViewModel viewModel);
		void ShowConditionalFormattingDateOccurringRuleForm(ConditionalFormattingDateOccurringRuleViewModel viewModel);
		void ShowConditionalFormattingDuplicateValuesRuleForm(ConditionalFormattingDuplicateValuesRuleViewModel viewModel);
		void ShowConditionalFormattingTopBottomRuleForm(ConditionalFormattingTopBottomRuleViewModel viewModel);
		void ShowConditionalFormattingAverageRuleForm(ConditionalFormattingAverageRuleViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	public class ConditionalFormattingRulesManagerCommand : SpreadsheetCommand {
		public ConditionalFormattingRulesManagerCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingRulesManager) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingRulesManagerForm(new ConditionalFormattingRulesManagerViewModel(Control));
		}
	}
	public class NewConditionalFormattingRuleCommand : SpreadsheetCommand {
		public NewConditionalFormattingRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.NewConditionalFormattingRule) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowNewEditConditionalFormattingRuleForm(new ConditionalFormattingRuleViewModelBase(Control, null), null);
		}
	}
	#region Highlight cells rules
	public abstract class ConditionalFormattingHighlightCellsRuleCommandBase : SpreadsheetCommand {
		protected ConditionalFormattingHighlightCellsRuleCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingHighlightCellsRuleForm(new ConditionalFormattingHighlightCellsRuleViewModel(Control, Id));
		}
	}
	public class ConditionalFormattingGreaterThanRuleCommand : ConditionalFormattingHighlightCellsRuleCommandBase {
		public ConditionalFormattingGreaterThanRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingGreaterThanRuleCommand) {
		}
	}
	public class ConditionalFormattingLessThanRuleCommand : ConditionalFormattingHighlightCellsRuleCommandBase {
		public ConditionalFormattingLessThanRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingLessThanRuleCommand) {
		}
	}
	public class ConditionalFormattingEqualToRuleCommand : ConditionalFormattingHighlightCellsRuleCommandBase {
		public ConditionalFormattingEqualToRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingEqualToRuleCommand) {
		}
	}
	public class ConditionalFormattingTextContainsRuleCommand : SpreadsheetCommand {
		public ConditionalFormattingTextContainsRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingTextContainsRuleCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingTextRuleForm(new ConditionalFormattingTextRuleViewModel(Control, Id));
		}
	}
	public class ConditionalFormattingBetweenRuleCommand : SpreadsheetCommand {
		public ConditionalFormattingBetweenRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingBetweenRuleCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingBetweenRuleForm(new ConditionalFormattingBetweenRuleViewModel(Control, Id));
		}
	}
	public class ConditionalFormattingDateOccurringRuleCommand : SpreadsheetCommand {
		public ConditionalFormattingDateOccurringRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingDateOccurringRuleCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingDateOccurringRuleForm(new ConditionalFormattingDateOccurringRuleViewModel(Control, Id));
		}
	}
	public class ConditionalFormattingDuplicateValuesRuleCommand : SpreadsheetCommand {
		public ConditionalFormattingDuplicateValuesRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingDuplicateValuesRuleCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingDuplicateValuesRuleForm(new ConditionalFormattingDuplicateValuesRuleViewModel(Control, Id));
		}
	}
	#endregion
	#region Top/bottom and average rules
	public abstract class ConditionalFormattingTopBottomRuleCommandBase : SpreadsheetCommand {
		protected ConditionalFormattingTopBottomRuleCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingTopBottomRuleForm(new ConditionalFormattingTopBottomRuleViewModel(Control, Id));
		}
	}
	public class ConditionalFormattingTop10RuleCommand : ConditionalFormattingTopBottomRuleCommandBase {
		public ConditionalFormattingTop10RuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingTop10RuleCommand) {
		}
	}
	public class ConditionalFormattingTop10PercentRuleCommand : ConditionalFormattingTopBottomRuleCommandBase {
		public ConditionalFormattingTop10PercentRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingTop10PercentRuleCommand) {
		}
	}
	public class ConditionalFormattingBottom10RuleCommand : ConditionalFormattingTopBottomRuleCommandBase {
		public ConditionalFormattingBottom10RuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingBottom10RuleCommand) {
		}
	}
	public class ConditionalFormattingBottom10PercentRuleCommand : ConditionalFormattingTopBottomRuleCommandBase {
		public ConditionalFormattingBottom10PercentRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingBottom10PercentRuleCommand) {
		}
	}
	public class ConditionalFormattingAboveAverageRuleCommand : SpreadsheetCommand {
		public ConditionalFormattingAboveAverageRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingAboveAverageRuleCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingAverageRuleForm(new ConditionalFormattingAverageRuleViewModel(Control, Id));
		}
	}
	public class ConditionalFormattingBelowAverageRuleCommand : SpreadsheetCommand {
		public ConditionalFormattingBelowAverageRuleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ConditionalFormattingBelowAverageRuleCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowConditionalFormattingAverageRuleForm(new ConditionalFormattingAverageRuleViewModel(Control, Id));
		}
	}
	#endregion
}
