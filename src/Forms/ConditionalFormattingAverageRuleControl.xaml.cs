/*
 * Binds the given view model and sizes the style picker so its width fits the view model's style
 * entries, which requires the picker created by InitializeComponent first.
 */
using DevExpress.Office.Internal;
using DevExpress.SyvoRia.Forms;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingAverageRuleControl : UserControl {
		public ConditionalFormattingAverageRuleControl(ConditionalFormattingAverageRuleViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			DevExpress.Office.Internal.WidthMeasurer.SetDesiredWidth(edtStyle, viewModel.Styles);
		}
	}
}
