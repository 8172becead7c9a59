/*
 * Pivot table field settings page: the field's source name and the custom name it is shown under.
 * It is hosted in the fields' number format dialog, whose extra button sets the number format.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FieldSettingsPivotTableControl : UserControl {
		public FieldSettingsPivotTableControl(FieldSettingsPivotTableViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
