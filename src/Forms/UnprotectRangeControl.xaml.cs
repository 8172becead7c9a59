/*
 * Password panel for unprotecting a range. The constructor makes the given view model the data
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
	public partial class UnprotectRangeControl : UserControl {
		public UnprotectRangeControl(UnprotectRangeViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
	}
}
