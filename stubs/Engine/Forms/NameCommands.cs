/* Stand-in for the engine's commands of the defined name, data validation and function dialogs, and of the
   commands that insert a chosen function or defined name into the active cell as formula text. */
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		bool ShowDefineNameForm(DefineNameViewModel viewModel);
		void ShowNameManagerForm(NameManagerViewModel viewModel);
		bool ShowCreateDefinedNamesFromSelectionForm(CreateDefinedNamesFromSelectionViewModel viewModel);
		bool ShowNameForDefinedNameRequestForm(NameForDefinedNameRequestViewModel viewModel);
		bool ShowDataValidationForm(DataValidationViewModel viewModel);
		bool ShowInsertFunctionForm(InsertFunctionViewModel viewModel);
		void ShowFunctionArgumentsForm(FunctionArgumentsViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	public class FormulasDefineNameCommand : SpreadsheetCommand {
		public FormulasDefineNameCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormulasDefineNameCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowDefineNameForm(new DefineNameViewModel(Control, null));
		}
	}
	public class FormulasShowNameManagerCommand : SpreadsheetCommand {
		public FormulasShowNameManagerCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormulasShowNameManager) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowNameManagerForm(new NameManagerViewModel(Control));
		}
	}
	public class FormulasCreateDefinedNamesFromSelectionCommand : SpreadsheetCommand {
		public FormulasCreateDefinedNamesFromSelectionCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormulasCreateDefinedNamesFromSelection) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowCreateDefinedNamesFromSelectionForm(new CreateDefinedNamesFromSelectionViewModel(Control));
		}
	}
	public class DataToolsDataValidationCommand : SpreadsheetCommand {
		public DataToolsDataValidationCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.DataToolsDataValidation) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowDataValidationForm(new DataValidationViewModel(Control));
		}
	}
	// The state's EditValue is the text to insert: the active cell gets it as formula text.
	public abstract class InsertFormulaTextCommandBase : SpreadsheetCommand {
		protected InsertFormulaTextCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected abstract string GetFormula(string text);
		protected override void ExecuteCore(ICommandUIState state) {
			string text = state.EditValue as string;
			if (string.IsNullOrEmpty(text))
				return;
			Worksheet sheet = Control.InnerControl.DocumentModel.ActiveSheet;
			CellPosition position = sheet.Selection.ActiveCell;
			sheet.GetCell(position.Column, position.Row).SetValueFromText(GetFormula(text));
		}
	}
	public class FunctionsInsertSpecificFunctionCommand : InsertFormulaTextCommandBase {
		public FunctionsInsertSpecificFunctionCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FunctionsInsertSpecificFunction) {
		}
		protected override string GetFormula(string text) {
			return "=" + text + "()";
		}
	}
	public class FormulasInsertDefinedNameCommand : InsertFormulaTextCommandBase {
		public FormulasInsertDefinedNameCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormulasInsertDefinedName) {
		}
		protected override string GetFormula(string text) {
			return "=" + text;
		}
	}
}
