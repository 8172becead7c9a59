/*
 * Password panel for unprotecting a workbook. The constructor makes the given view model the data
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
	public partial class UnprotectWorkbookControl : UserControl {
		public UnprotectWorkbookControl(UnprotectWorkbookViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
