/*
 * Builds the label-filter panel: the given view model becomes the binding source, and the
 * filter-type editor is sized from the model's own list of filter types.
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
	public partial class PivotTableLabelFilterControl : System.Windows.Controls.UserControl {
		public PivotTableLabelFilterControl(PivotTableLabelFiltersViewModel viewModel) {
			// Must come first, because it creates edtFilterType, which is null until then.
			InitializeComponent();
			DataContext = viewModel;
			DevExpress.Office.Internal.WidthMeasurer.SetDesiredWidth(edtFilterType, viewModel.FilterTypesDataSource);
		}
	}
}
