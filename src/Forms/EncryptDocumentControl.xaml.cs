/*
 * Hosts the encryption form's UI and binds it to the view model passed to the constructor.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class EncryptDocumentControl : UserControl {
		public EncryptDocumentControl(EncryptDocumentViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
