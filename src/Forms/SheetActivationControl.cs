/*
 * Hosts the view for showing hidden sheets, bound through the data context to the given view
 * model.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using System.Windows;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class SheetActivationControl : UserControl {
		public SheetActivationControl(SheetActivationViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
