using System.Windows;
using System.Windows.Controls;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatCellsThatContainControl : UserControl {
		public FormatCellsThatContainControl() {
			InitializeComponent();
		}
		ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			WidthMeasurer.SetDesiredWidth(edtFormatCellsThatContainType, 
				ViewModel.FormatCellsThatContainTypeList);
			WidthMeasurer.SetDesiredWidth(new[] { edtCellValueOperatorType, edtTextCondition, edtTimePeriod },
				new[] { ViewModel.ConditionalFormattingCellValueOperatorTypeList,
					ViewModel.ConditionalFormattingTextConditionList,
					ViewModel.ConditionalFormattingTimePeriodList});
			firstColumn.Width = new GridLength(edtFormatCellsThatContainType.Width, GridUnitType.Auto);
			secondColumn.Width = new GridLength(edtCellValueOperatorType.Width, GridUnitType.Auto);
		}
	}
}
