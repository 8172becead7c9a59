/* Stand-in for the engine's commands that end the data validation list editor (the control's editor,
   registered as the IDataValidationInplaceEditor service): one writes the picked value to the active
   cell and closes the editor, the other only closes it. */
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia.Commands {
	public class DataValidationCloseEditorCommand : SpreadsheetCommand {
		public DataValidationCloseEditorCommand(ISpreadsheetControl control)
			: this(control, SpreadsheetCommandId.DataValidationCloseEditor) {
		}
		protected DataValidationCloseEditorCommand(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected IDataValidationInplaceEditor Editor { get { return Control.GetService(typeof(IDataValidationInplaceEditor)) as IDataValidationInplaceEditor; } }
		protected override void ExecuteCore(ICommandUIState state) {
			if (Editor != null)
				Editor.Deactivate();
		}
	}
	public class DataValidationInplaceEndEditCommand : DataValidationCloseEditorCommand {
		public DataValidationInplaceEndEditCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.DataValidationInplaceEndEdit) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Worksheet sheet = Control.InnerControl.DocumentModel.ActiveSheet;
			object value = Editor != null ? Editor.Value : null;
			if (sheet != null && value != null) {
				Cell cell = sheet.GetCell(sheet.Selection.ActiveCell.Column, sheet.Selection.ActiveCell.Row);
				DataValidationInplaceValue inplaceValue = value as DataValidationInplaceValue;
				if (inplaceValue != null)
					cell.Value = inplaceValue.Value;
				else
					cell.SetValueFromText(value.ToString());
			}
			base.ExecuteCore(state);
		}
	}
}
