/*
 * Dialog body for moving a pivot table, with a single location reference editor tied to the view
 * model's spreadsheet control. The editor takes focus on load and again whenever it becomes
 * enabled.
 */
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System.Windows.Input;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class MovePivotTableControl : ReferenceEditBaseControl {
		public MovePivotTableControl(MovePivotTableViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			editLocation.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(editLocation, PositionType.OnWorksheet, null, true, false);
			Loaded += OnLoaded;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			editLocation.Focus();
		}
		void editLocation_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// Focus is set at once here, unlike the insert pivot table dialog, which queues the
			// call through the dispatcher.
			if (editLocation.IsEnabled)
				Keyboard.Focus(editLocation);
		}
	}
}
