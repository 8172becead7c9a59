/*
 * Zoom panel bound to the given view model. Checking the custom-percent radio button moves
 * keyboard focus to the zoom text box.
 */
#region using
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
#endregion
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ViewZoomControl : UserControl {
		public ViewZoomControl(ViewZoomViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
		void OnZoomCustomPercentChecked(object sender, RoutedEventArgs e) {
			// IsChecked is a nullable bool, so it is compared with true.
			if ((sender as RadioButton).IsChecked == true)
				Keyboard.Focus(edtZoom);
		}
	}
}
