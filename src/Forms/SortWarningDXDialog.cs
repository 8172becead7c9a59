/*
 * Sort warning dialog whose OK button is relabelled with the localized Sort caption.
 */
using System.Windows.Controls;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class SortWarningDXDialog : CustomDXDialog {
		public SortWarningDXDialog(string title)
			: base(title) {
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			SetupSortButton(OkButton);
		}
		void SetupSortButton(Button button) {
			if (button == null)
				return;
			button.Content = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_SortButton);
			// Clearing IsDefault and IsCancel means Enter and Escape do not trigger the Sort
			// button.
			button.IsDefault = false;
			button.IsCancel = false;
		}
	}
}
