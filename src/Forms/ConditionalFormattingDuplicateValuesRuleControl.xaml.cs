/*
 * Binds the given view model, then sizes the condition and style pickers to fit the view model's
 * condition and style lists, once InitializeComponent has created them.
 */
using DevExpress.Office.Internal;
using DevExpress.SyvoRia.Forms;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingDuplicateValuesRuleControl : UserControl {
		public ConditionalFormattingDuplicateValuesRuleControl(ConditionalFormattingDuplicateValuesRuleViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			WidthMeasurer.SetDesiredWidth(edtCondition, viewModel.Conditions);
			WidthMeasurer.SetDesiredWidth(edtStyle, viewModel.Styles);
		}
	}
}
