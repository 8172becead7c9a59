/*
 * Dialog body for pivot table options, laid out as tabs. It builds a combined report filter
 * caption, sizes two combo boxes to their item lists, and gives the tab grids shared widths once
 * the tab control loads.
 */
using DevExpress.Office.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Core;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Spreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class OptionsPivotTableControl : UserControl {
		string reportFilterFieldsFullCaption;
		public OptionsPivotTableControl(OptionsPivotTableViewModel viewModel) {
			// The caption is built before the markup loads, so the property already holds its
			// value when the markup is read.
			reportFilterFieldsFullCaption = PrepareCaption(viewModel);
			InitializeComponent();
			DataContext = viewModel;
			WidthMeasurer.SetDesiredWidth(edtFilterAreaMode, viewModel.FieldsReportFilterList);
			WidthMeasurer.SetDesiredWidth(edtMissingItemLimitMode, viewModel.MissingItemsLimitList);
		}
		public string ReportFilterFieldsFullCaption { get { return reportFilterFieldsFullCaption; } }
		string PrepareCaption(OptionsPivotTableViewModel viewModel) {
			string filterFieldsCaption = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatReportFilterFields);
			string rowOrColumnCaption = viewModel.RowTextVisible ?
				GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatRow) :
				GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatColumn);
			// Joins the two localized captions with one space: filter caption "A" and row caption
			// "B" give "A B". The column caption is used instead when RowTextVisible is false.
			return string.Format("{0} {1}", filterFieldsCaption, rowOrColumnCaption);
		}
		void tabControl_Loaded(object sender, RoutedEventArgs e) {
			WidthMeasurer.SetDesiredTabWidth(tabLayoutAndFormatGrid, tabTotalsAndFiltersGrid, tabDisplayGrid, tabPrintingGrid, tabDataGrid);
			// The alt text grid takes no part in the measurement. It copies the width just set on
			// the layout and format grid.
			tabAltTextGrid.Width = tabLayoutAndFormatGrid.Width;
		}
	}
}
