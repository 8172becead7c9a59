/* Stand-in for the engine's commands of the document properties, encryption, protection and protected range
   dialogs. A sheet or workbook protected without a password is unprotected at once. */
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		bool ShowDocumentPropertiesForm(DocumentPropertiesViewModel viewModel);
		bool ShowEncryptDocumentForm(EncryptDocumentViewModel viewModel);
		bool ShowConfirmPasswordForm(ConfirmPasswordViewModel viewModel);
		bool ShowPasswordRequestForm(PasswordRequestViewModel viewModel);
		bool ShowProtectSheetForm(ProtectSheetViewModel viewModel);
		bool ShowProtectChartsheetForm(ProtectChartsheetViewModel viewModel);
		bool ShowProtectWorkbookForm(ProtectWorkbookViewModel viewModel);
		bool ShowUnprotectSheetForm(UnprotectSheetViewModel viewModel);
		bool ShowUnprotectWorkbookForm(UnprotectWorkbookViewModel viewModel);
		bool ShowUnprotectRangeForm(UnprotectRangeViewModel viewModel);
		bool ShowProtectedRangeForm(ProtectedRangeViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	public class FileShowDocumentPropertiesCommand : SpreadsheetCommand {
		public FileShowDocumentPropertiesCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FileShowDocumentProperties) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowDocumentPropertiesForm(new DocumentPropertiesViewModel(Control));
		}
	}
	public class FileEncryptCommand : SpreadsheetCommand {
		public FileEncryptCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FileEncrypt) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowEncryptDocumentForm(new EncryptDocumentViewModel(Control));
		}
	}
	// Protect is offered while unprotected, unprotect while protected.
	public abstract class ProtectionCommandBase : SpreadsheetCommand {
		readonly bool protect;
		protected ProtectionCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id, bool protect)
			: base(control, id) {
			this.protect = protect;
		}
		protected DocumentModel DocumentModel { get { return Control.InnerControl.DocumentModel; } }
		protected abstract SheetProtection Protection { get; }
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled &= Protection.IsProtected != protect;
		}
	}
	public class ReviewProtectSheetCommand : ProtectionCommandBase {
		public ReviewProtectSheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ReviewProtectSheet, true) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.GetActiveSheetCore().Protection; } }
		protected override void ExecuteCore(ICommandUIState state) {
			if (DocumentModel.ActiveChartsheet != null)
				Control.ShowProtectChartsheetForm(new ProtectChartsheetViewModel(Control));
			else
				Control.ShowProtectSheetForm(new ProtectSheetViewModel(Control));
		}
	}
	public class ReviewUnprotectSheetCommand : ProtectionCommandBase {
		public ReviewUnprotectSheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ReviewUnprotectSheet, false) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.GetActiveSheetCore().Protection; } }
		protected override void ExecuteCore(ICommandUIState state) {
			UnprotectSheetViewModel viewModel = new UnprotectSheetViewModel(Control);
			if (string.IsNullOrEmpty(Protection.Password))
				viewModel.ApplyChanges();
			else
				Control.ShowUnprotectSheetForm(viewModel);
		}
	}
	public class ReviewProtectWorkbookCommand : ProtectionCommandBase {
		public ReviewProtectWorkbookCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ReviewProtectWorkbook, true) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.Protection; } }
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowProtectWorkbookForm(new ProtectWorkbookViewModel(Control));
		}
	}
	public class ReviewUnprotectWorkbookCommand : ProtectionCommandBase {
		public ReviewUnprotectWorkbookCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ReviewUnprotectWorkbook, false) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.Protection; } }
		protected override void ExecuteCore(ICommandUIState state) {
			UnprotectWorkbookViewModel viewModel = new UnprotectWorkbookViewModel(Control);
			if (string.IsNullOrEmpty(Protection.Password))
				viewModel.ApplyChanges();
			else
				Control.ShowUnprotectWorkbookForm(viewModel);
		}
	}
	// Edits the protected range at the active cell, after its password is given, or makes a new one from the selection.
	public class ReviewShowProtectedRangeManagerCommand : SpreadsheetCommand {
		public ReviewShowProtectedRangeManagerCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ReviewShowProtectedRangeManager) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Worksheet sheet = Control.InnerControl.DocumentModel.ActiveSheet;
			ProtectedRange range = sheet.ProtectedRanges.Find(x => x.Range.ContainsCell(sheet.Selection.ActiveCell));
			if (range != null && !string.IsNullOrEmpty(range.Password) && !Control.ShowUnprotectRangeForm(new UnprotectRangeViewModel(Control, range)))
				return;
			Control.ShowProtectedRangeForm(new ProtectedRangeViewModel(Control, range));
		}
	}
}
