/*
 * Hosts the chart sheet protection view, with its fields bound through the data context to the
 * given view model.
 */
using DevExpress.SyvoRia.Forms;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ProtectChartsheetControl : UserControl {
		public ProtectChartsheetControl(ProtectChartsheetViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
