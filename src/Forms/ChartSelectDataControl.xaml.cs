/*
 * Hosts one reference editor linked to the spreadsheet control. It binds the view model,
 * configures the editor and focuses it on load.
 */
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Forms.Strings;
using DevExpress.SyvoRia.Model;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ChartSelectDataControl : ReferenceEditBaseControl {
		public ChartSelectDataControl(ChartSelectDataViewModel viewModel)
			: base(viewModel) {
			this.InitializeComponent();
			DataContext = viewModel;
			this.editReference.SpreadsheetControl = viewModel.Control;
			// Values take an "=" prefix and include the sheet name, and the active sheet may
			// change while picking.
			SetUpReferenceEditor(this.editReference, PositionType.Left, "=", true, false);
			this.Loaded += new RoutedEventHandler(OnLoaded);
		}
		private void OnLoaded(object sender, RoutedEventArgs e) {
			this.editReference.Focus();
		}
	}
}
