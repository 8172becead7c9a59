/*
 * Hosts the top/bottom conditional formatting rule form: it loads the markup, binds the given view
 * model as data context, and sizes the style editor from its Styles list.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows.Controls;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.SyvoRia.Forms;
	using DevExpress.Office.Internal;
	public partial class ConditionalFormattingTopBottomRuleControl : UserControl {
		public ConditionalFormattingTopBottomRuleControl(ConditionalFormattingTopBottomRuleViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			WidthMeasurer.SetDesiredWidth(edtStyle, viewModel.Styles);
		}
	}
}
