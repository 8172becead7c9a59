/*
 * The custom header and footer: the three sections of each, edited as text with the header/footer codes
 * (&P page number, &N page count, &A sheet name, &D date, &T time, &G picture). Insert Picture puts the
 * picture code at the end of the section last edited; a section holds one picture, so when it has one the
 * user is asked whether the new picture replaces it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class HeaderFooterControl : UserControl {
		const string PictureCode = "&G";
		readonly HeaderFooterViewModel viewModel;
		TextEdit currentSection;
		public HeaderFooterControl(HeaderFooterViewModel viewModel) {
			InitializeComponent();
			this.viewModel = viewModel;
			DataContext = viewModel;
			currentSection = edtHeaderCenter;
		}
		void OnSectionGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
			currentSection = (TextEdit)sender;
		}
		void OnInsertPictureClick(object sender, RoutedEventArgs e) {
			string text = Convert.ToString(currentSection.EditValue);
			if (text.Contains(PictureCode)) {
				bool isHeader = currentSection == edtHeaderLeft || currentSection == edtHeaderCenter || currentSection == edtHeaderRight;
				if (!((SpreadsheetControl)viewModel.Control).ShowInsertHFPictureWarningForm(isHeader))
					return;
				text = text.Replace(PictureCode, string.Empty);
			}
			currentSection.EditValue = text + PictureCode;
		}
	}
}
