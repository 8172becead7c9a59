/*
 * Modeless name manager dialog. It is created with OK and Cancel buttons, then left with a single
 * visible button after the base applies the button settings. Once the template is applied, the
 * cancel button gets a localized close caption.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class NameManagerDXDialog : ModelessDXDialog {
		public NameManagerDXDialog(string title)
			: base(title, DialogButtons.OkCancel) {
		}
		protected override void ApplyDialogButtonProperty() {
			base.ApplyDialogButtonProperty();
			SetButtonVisibilities(false, true, false, false, false);
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			SetupCancelButton(CancelButton, SpreadsheetControlStringId.Caption_NameManagerFormCloseButton);
		}
		void SetupCancelButton(Button button, SpreadsheetControlStringId stringId) {
			// The label is skipped when the applied template supplies no cancel button.
			if (button == null)
				return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
		}
	}
}
