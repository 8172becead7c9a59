/*
 * Hosts the move-chart form, bound to the MoveChartViewModel it is given.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.SyvoRia.Forms;
	public partial class MoveChartControl : UserControl {
		public MoveChartControl(MoveChartViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
