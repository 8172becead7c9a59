/*
 * Code-behind for the above/below-average rule editor. When its data context changes, it sizes the
 * condition editor from the view model's average-condition list.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using DevExpress.Office.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatValuesAboveBelowAverageControl : UserControl {
        public FormatValuesAboveBelowAverageControl() {
            InitializeComponent();
        }
        ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
        /// <summary>
        /// Casts DataContext to the rule view model, then passes the edtConditions editor and the
        /// view model's average-condition list to WidthMeasurer.SetDesiredWidth, so the width is
        /// recomputed each time the view model changes.
        /// </summary>
        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            WidthMeasurer.SetDesiredWidth(edtConditions, ViewModel.ConditionalFormattingAverageConditionList);
        }
    }
}
