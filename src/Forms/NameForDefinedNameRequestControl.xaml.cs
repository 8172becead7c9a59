/*
 * Hosts the form that asks for a defined name, bound to its view model and showing the old name as
 * text.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using DevExpress.SyvoRia.Forms;
	using System.Windows;
	using System.Windows.Controls;
	public partial class NameForDefinedNameRequestControl : UserControl {
		public NameForDefinedNameRequestControl(NameForDefinedNameRequestViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			lblOldName.Text = viewModel.GetOldName();
		}
	}
}
