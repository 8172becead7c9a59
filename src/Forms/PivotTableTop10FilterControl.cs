/*
 * Builds the top/bottom filter panel: the view model becomes the binding source, then three
 * editors are sized from the model's lists. The top/bottom editor is also told which item
 * properties to show and store.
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
	public partial class PivotTableTop10FilterControl : System.Windows.Controls.UserControl {
		public PivotTableTop10FilterControl(PivotTableTop10FiltersViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			PrepareComboBoxes(viewModel);
		}
		#region PrepareComboBoxes
		/// <summary>
		/// Each editor is measured against the same list the view model supplies for it.
		/// </summary>
		void PrepareComboBoxes(PivotTableTop10FiltersViewModel viewModel) {
			DevExpress.Office.Internal.WidthMeasurer.SetDesiredWidth(edtTopBottom, viewModel.TopBottomList);
			DevExpress.Office.Internal.WidthMeasurer.SetDesiredWidth(edtFilterType, viewModel.FilterTypesDataSource);
			DevExpress.Office.Internal.WidthMeasurer.SetDesiredWidth(edtDataFieldNames, viewModel.DataFieldNames);
			// Both property names are looked up by string, so the items shown in edtTopBottom must
			// expose Text for display and Value for the selection.
			edtTopBottom.DisplayMember = "Text";
			edtTopBottom.ValueMember = "Value";
		}
		#endregion
	}
}
