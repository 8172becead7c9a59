/*
 * Asks how to sort next to a selection; ExpandSelection is true only when the selector's first
 * option is chosen.
 */
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class SortWarningControl : UserControl, IComponentConnector {
		public SortWarningControl() {
			InitializeComponent();
		}
		public bool ExpandSelection { get { return edtSelector.SelectedIndex == 0; } }
	}
}
