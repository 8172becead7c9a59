/*
 * Hosts the default column width view, bound through the data context to the given view model.
 */
using System.Windows.Controls;
using System.Windows;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
using System.Windows.Markup;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class DefaultColumnWidthControl : UserControl {
		public DefaultColumnWidthControl(DefaultColumnWidthViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
