/*
 * Fills the border tab of the conditional-formatting cell format pane. The constructor lists seven
 * fixed line styles, each with a localized caption, and binds the list so an item's Style is its
 * value and its Content is its shown text. The two preset buttons change no borders here; they
 * pass the click to the view model held in DataContext.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingFormatCellsBorderControl : UserControl {
		public ConditionalFormattingFormatCellsBorderControl() {
			InitializeComponent();
			// The items are assigned first; the two member names that follow are property names
			// looked up on each item.
			lbBorders.ItemsSource = CreateBorderItems();
			lbBorders.ValueMember = "Style";
			lbBorders.DisplayMember = "Content";
		}
		/// <summary>
		/// The list shows the styles in this order, from None through Thin, and each new style
		/// needs both an enum value and a caption id.
		/// </summary>
		List<FormatCellsBorderItem> CreateBorderItems() {
			return new List<FormatCellsBorderItem>() {
				new FormatCellsBorderItem(DevExpress.Export.Xl.XlBorderLineStyle.None, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleNone)),
				new FormatCellsBorderItem(DevExpress.Export.Xl.XlBorderLineStyle.Hair, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleHair)),
				new FormatCellsBorderItem(DevExpress.Export.Xl.XlBorderLineStyle.Dotted, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDotted)),
				new FormatCellsBorderItem(DevExpress.Export.Xl.XlBorderLineStyle.DashDotDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashDotDot)),
				new FormatCellsBorderItem(DevExpress.Export.Xl.XlBorderLineStyle.DashDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashDot)),
				new FormatCellsBorderItem(DevExpress.Export.Xl.XlBorderLineStyle.Dashed, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashed)),
				new FormatCellsBorderItem(DevExpress.Export.Xl.XlBorderLineStyle.Thin, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleThin))
			};
		}
		/// <summary>
		/// This is a direct cast, so a DataContext of any other type throws InvalidCastException
		/// when a preset button is clicked.
		/// </summary>
		ConditionalFormattingFormatCellsViewModel GetViewModel() {
			return (ConditionalFormattingFormatCellsViewModel)DataContext;
		}
		private void NoneBordersButtonClick(object sender, RoutedEventArgs e) {
			GetViewModel().SetNoBorders();
		}

		private void OutlineBordersButtonClick(object sender, RoutedEventArgs e) {
			GetViewModel().SetOutlineBorders();
		}
	}
}
