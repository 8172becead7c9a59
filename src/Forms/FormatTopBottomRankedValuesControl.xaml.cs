/*
 * Code-behind for the ranked-values rule editor. When its data context changes, it sizes the
 * rank-direction editor from the view model's list of rank directions.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Office.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatTopBottomRankedValuesControl : UserControl {
        public FormatTopBottomRankedValuesControl() {
            InitializeComponent();
        }
        ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
        /// <summary>
        /// Reads the new view model from DataContext and hands the edtRankDirection editor and that
        /// view model's rank-direction list to WidthMeasurer.SetDesiredWidth, so each newly
        /// attached view model resizes the editor.
        /// </summary>
        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            WidthMeasurer.SetDesiredWidth(edtRankDirection, ViewModel.ConditionalFormattingRankDirectionList);
        }
    }
}
