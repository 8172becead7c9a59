/*
 * Code-behind for the unique/duplicate values rule editor. When its data context changes, it sizes
 * the condition editor from the view model's special-condition list.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;
using DevExpress.SyvoRia.Forms;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class FormatUniqueDuplicateValuesControl : UserControl {
        public FormatUniqueDuplicateValuesControl() {
            InitializeComponent();
        }
        ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
        /// <summary>
        /// Casts DataContext to the rule view model, then passes the edtConditions editor together
        /// with its special-condition list to WidthMeasurer.SetDesiredWidth, so the width follows
        /// whichever view model is attached.
        /// </summary>
        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            WidthMeasurer.SetDesiredWidth(edtConditions, ViewModel.ConditionalFormattingSpecialConditionList);
        }
    }
}
