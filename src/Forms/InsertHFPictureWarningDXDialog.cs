/*
 * A dialog that relabels its buttons once the template is applied: OK becomes Replace and Cancel
 * becomes Keep. Neither button is the default, so Enter presses neither of them, and Cancel is the
 * cancel button, so Escape chooses Keep.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.Garsator;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.Garsator.Spreadsheet.Localization;
	#region InsertHFPictureWarningDXDialog
	public class InsertHFPictureWarningDXDialog : CustomDXDialog {
		public InsertHFPictureWarningDXDialog(string title) : base(title) {
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			SetupButton(OkButton, SpreadsheetControlStringId.Caption_ReplaceButton, false);
			SetupButton(CancelButton, SpreadsheetControlStringId.Caption_KeepButton, true);
		}
		void SetupButton(Button button, SpreadsheetControlStringId id, bool isCancel) {
			// The template may not provide a button, and a missing one is skipped.
			if (button == null)
				return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(id);
			button.IsDefault = false;
			button.IsCancel = isCancel;
		}
	}
	#endregion
}
