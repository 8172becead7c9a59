/*
 * Binds the given view model and sizes the condition and style pickers to fit the widest entries
 * of the view model's matching lists, after the generated components exist.
 */
using DevExpress.Office.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Forms.Strings;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingDateOccurringRuleControl : UserControl {
		public ConditionalFormattingDateOccurringRuleControl(ConditionalFormattingDateOccurringRuleViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			WidthMeasurer.SetDesiredWidth(edtCondition, viewModel.Conditions);
			WidthMeasurer.SetDesiredWidth(edtStyle, viewModel.Styles);
		}
	}
}
