/*
 * Hosts a single reference editor linked to the view model's spreadsheet control. It binds the
 * view model and configures that editor, then moves keyboard focus into it once the view has
 * loaded.
 */
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Forms.Strings;
using DevExpress.SyvoRia.Model;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ChangeDataSourcePivotTableControl : ReferenceEditBaseControl {
		public ChangeDataSourcePivotTableControl(ChangeDataSourcePivotTableViewModel viewModel)
			: base(viewModel) {
			this.InitializeComponent();
			DataContext = viewModel;
			this.editReference.SpreadsheetControl = viewModel.Control;
			// The editor sits left, has no value prefix, includes the sheet name and leaves
			// active-sheet switching unsuppressed.
			SetUpReferenceEditor(this.editReference, PositionType.Left, null, true, false);
			this.Loaded += new RoutedEventHandler(OnLoaded);
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			this.editReference.Focus();
		}
	}
}
