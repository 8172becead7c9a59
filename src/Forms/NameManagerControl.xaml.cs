/*
 * The name manager: the workbook's defined names with what each refers to, and buttons that make a new
 * name, edit the selected one or delete it; the view model changes the names at once.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class NameManagerControl : UserControl {
		readonly NameManagerViewModel viewModel;
		public NameManagerControl(NameManagerViewModel viewModel) {
			InitializeComponent();
			this.viewModel = viewModel;
			DataContext = viewModel;
		}
		void OnNewClick(object sender, RoutedEventArgs e) {
			viewModel.CreateName();
		}
		void OnEditClick(object sender, RoutedEventArgs e) {
			viewModel.EditName();
		}
		void OnDeleteClick(object sender, RoutedEventArgs e) {
			viewModel.DeleteName();
		}
	}
}
