/* Stand-in for the engine's dialog view models: the base of the view models of the sheet, name, document,
   protection, page setup and hyperlink dialogs. A view model reads its values from the plain model when it
   is made, tells the view of its changes, checks its values when the dialog is accepted (telling the user
   what is wrong) and then applies them to the model. */
using System.Windows.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Services;

namespace DevExpress.SyvoRia.Forms {
	public abstract class FormViewModel : FormViewModelBase {
		readonly ISpreadsheetControl control;
		protected FormViewModel(ISpreadsheetControl control) {
			this.control = control;
		}
		public ISpreadsheetControl Control { get { return control; } }
		protected DocumentModel DocumentModel { get { return control.InnerControl.DocumentModel; } }
		protected Worksheet ActiveSheet { get { return DocumentModel.ActiveSheet; } }
		protected CellRange ActiveRange { get { return ActiveSheet.Selection.ActiveRange; } }
		public virtual bool Validate() {
			return true;
		}
		public virtual void ApplyChanges() {
		}
		protected bool ShowError(string message) {
			IMessageBoxService service = DocumentModel.GetService<IMessageBoxService>();
			if (service != null)
				service.ShowMessage(message, "Spreadsheet", MessageBoxIcon.Warning);
			return false;
		}
		protected Cell GetActiveCell() {
			CellPosition position = ActiveSheet.Selection.ActiveCell;
			return ActiveSheet.GetCell(position.Column, position.Row);
		}
	}
}
