/*
 * Code-behind for a conditional formatting rule editor that shows only the editors for the chosen
 * rule type. When a new data context arrives, it sizes the drop-downs to fit their item lists,
 * sets two grid columns to automatic width and refreshes visibility. Each later condition edit
 * refreshes visibility again, and both paths read the view model from DataContext.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatCellsThatContainControl : UserControl {
		public FormatCellsThatContainControl() {
			InitializeComponent();
		}
		/// <summary>
		/// A DataContext of any other type throws InvalidCastException here when a handler reads
		/// it.
		/// </summary>
		ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			WidthMeasurer.SetDesiredWidth(edtFormatCellsThatContainType, 
				ViewModel.FormatCellsThatContainTypeList);
			WidthMeasurer.SetDesiredWidth(new[] { edtCellValueOperatorType, edtTextCondition, edtTimePeriod },
				new[] { ViewModel.ConditionalFormattingCellValueOperatorTypeList,
					ViewModel.ConditionalFormattingTextConditionList,
					ViewModel.ConditionalFormattingTimePeriodList});
			// With GridUnitType.Auto the numeric width argument has no effect, so each column
			// sizes to its content, whose widths were set just above.
			firstColumn.Width = new GridLength(edtFormatCellsThatContainType.Width, GridUnitType.Auto);
			secondColumn.Width = new GridLength(edtCellValueOperatorType.Width, GridUnitType.Auto);
			// Also runs here so the indexes of a newly assigned view model show before any edit.
			UpdateEditorsVisibility();
		}
		void OnConditionChanged(object sender, EditValueChangedEventArgs e) {
			UpdateEditorsVisibility();
		}
		// Shows the editors of the chosen type; between and not between (the first two operators) take a pair of values.
		void UpdateEditorsVisibility() {
			// Type 0 shows the operator editors, 1 the text condition and text, and 2 the time
			// period; any other index collapses all of them.
			int type = ViewModel.FormatCellsThatContainTypeIndex;
			// For example, with type 0, operator index 1 shows both range editors and hides the
			// compare editor, and index 2 does the reverse.
			bool range = ViewModel.CellValueOperatorTypeIndex < 2;
			SetVisible(type == 0, edtCellValueOperatorType);
			SetVisible(type == 0 && range, edtFirstValueRangeOperators, edtSecondValueRangeOperators);
			SetVisible(type == 0 && !range, edtValueCompareOperators);
			SetVisible(type == 1, edtTextCondition, edtSpecificText);
			SetVisible(type == 2, edtTimePeriod);
		}
		/// <summary>
		/// Collapsed rather than Hidden, so editors that are not shown take no layout space.
		/// </summary>
		static void SetVisible(bool visible, params UIElement[] elements) {
			foreach (UIElement element in elements)
				element.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
		}
	}
}
