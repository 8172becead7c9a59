/*
 * Password panel for unprotecting a sheet. The constructor makes the given view model the data
 * context for the markup.
 */
#region using
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
#endregion
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class UnprotectSheetControl : UserControl {
		public UnprotectSheetControl(UnprotectSheetViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
