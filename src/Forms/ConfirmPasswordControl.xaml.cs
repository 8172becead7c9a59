/*
 * Loads the form's markup and binds the supplied password confirmation view model as its data
 * context.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows.Controls;
	using DevExpress.SyvoRia.Forms;
	using DevExpress.Garsator.Spreadsheet.Internal;
	public partial class ConfirmPasswordControl : UserControl {
		public ConfirmPasswordControl(ConfirmPasswordViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
