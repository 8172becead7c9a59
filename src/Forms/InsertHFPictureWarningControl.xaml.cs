/*
 * Shows a warning text that is chosen by whether a header picture or a footer picture is being
 * inserted. The text is read from the localized caption strings.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.Garsator.Spreadsheet;
	using DevExpress.Garsator.Spreadsheet.Localization;
	using DevExpress.SyvoRia.Forms;
	#region InsertHFPictureWarningControl
	public partial class InsertHFPictureWarningControl : UserControl {
		public InsertHFPictureWarningControl(bool isHeader) {
			InitializeComponent();
			SetupTextBlock(isHeader);
		}
		void SetupTextBlock(bool isHeader) {
			SpreadsheetControlStringId stringID;
			if (isHeader)
				stringID = SpreadsheetControlStringId.Caption_InsertHFPictureWarningHeader;
			else
				stringID = SpreadsheetControlStringId.Caption_InsertHFPictureWarningFooter;
			// The text is set once from the constructor argument and is not updated afterwards.
			this.headerFooterTextBlock.Text = GarsatorSpreadsheetLocalizer.GetString(stringID);
		}
	}
	#endregion
}
