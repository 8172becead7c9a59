/*
 * Builds the value-filter panel: the given view model becomes the binding source, then the
 * data-field and filter-type editors are each sized from the list the model supplies for them.
 */
using System.Windows;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Model;
using DevExpress.Spreadsheet.Commands.DataSource;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Commands;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class PivotTableValueFilterControl : System.Windows.Controls.UserControl {
		public PivotTableValueFilterControl(PivotTableValueFiltersViewModel viewModel) {
			InitializeComponent();
			// Bindings declared on the panel resolve against this view model.
			DataContext = viewModel;
			DevExpress.Office.Internal.WidthMeasurer.SetDesiredWidth(edtDataFieldNames, viewModel.DataFieldNames);
			DevExpress.Office.Internal.WidthMeasurer.SetDesiredWidth(edtFilterType, viewModel.FilterTypesDataSource);
		}
	}
}
