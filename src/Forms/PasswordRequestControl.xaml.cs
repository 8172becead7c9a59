/*
 * Password prompt that binds to its view model and puts the view model's file name into the
 * label's format placeholder.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class PasswordRequestControl : UserControl {
		public PasswordRequestControl(PasswordRequestViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			label.Text = string.Format(label.Text, viewModel.GetFileName());
		}
	}
}
