/*
 * Dialog body for inserting a pivot table, with one reference editor for the source range and one
 * for the target location. Both editors use the view model's spreadsheet control and the same
 * setup. The source editor takes focus on load.
 */
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System.Windows.Input;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class InsertPivotTableControl : ReferenceEditBaseControl {
		public InsertPivotTableControl(InsertPivotTableViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			editDataSource.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(editDataSource, PositionType.OnWorksheet, null, true, false);
			editLocation.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(editLocation, PositionType.OnWorksheet, null, true, false);
			Loaded += OnLoaded;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			editDataSource.Focus();
		}
		void editLocation_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// Focus is queued at Input priority, so it runs after this enabled-state change has
			// been handled.
			if (editLocation.IsEnabled)
				this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Input, new System.Action(() => Keyboard.Focus(editLocation)));
		}
	}
}
