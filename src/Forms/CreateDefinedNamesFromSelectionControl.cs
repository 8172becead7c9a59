/*
 * Hosts the view that creates names from the current selection, bound through the data context to
 * the given view model.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using System.Windows;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class CreateDefinedNamesFromSelectionControl : UserControl {
		public CreateDefinedNamesFromSelectionControl(CreateDefinedNamesFromSelectionViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
