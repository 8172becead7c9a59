/*
 * Dialog body for outline settings; it loads its markup and takes the view model as its data
 * context.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class OutlineSettingsControl : UserControl {
		public OutlineSettingsControl(OutlineSettingsViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
