/*
 * Binds the given view model, and when this view unloads it shows the view model's data bar form
 * again, so closing this view hands the user back to that form.
 */
using DevExpress.Mvvm;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingDataBarNegativeValueAndAxisControl : UserControl {
		public ConditionalFormattingDataBarNegativeValueAndAxisControl(ConditionalFormattingDataBarNegativeValueAndAxisViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
		/// <summary>
		/// Reads the view model back from DataContext rather than a stored field.
		/// </summary>
		private void OnNegativeValueAndAxisControlUnloaded(object sender, RoutedEventArgs e) {
			(DataContext as ConditionalFormattingDataBarNegativeValueAndAxisViewModel).ConditionalFormattingDataBarForm.Show();
		}
	}
}
