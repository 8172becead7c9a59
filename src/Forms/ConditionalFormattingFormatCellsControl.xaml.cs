/*
 * Hosts the tabbed cell format pane for a conditional-formatting rule, and stores one view model
 * both as a field and as the DataContext that the child tabs bind to. Clear resets the view model,
 * then removes the list selections that the reset leaves showing, but only on the tab now on
 * screen.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Core.Native;
using DevExpress.SyvoRia.Forms;
namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingFormatCellsControl : UserControl {
        readonly ConditionalFormattingFormatCellsViewModel viewModel;
        public ConditionalFormattingFormatCellsControl(ConditionalFormattingFormatCellsViewModel viewModel) {
            InitializeComponent();
            this.viewModel = viewModel;
            this.DataContext = viewModel;
            fillControl.InitializePatternStyleControl();
        }
        /// <summary>
        /// This maps the tab's position to the enum, so reordering the tabs in XAML changes which
        /// branch runs.
        /// </summary>
        FormatCellsFormInitialTabPage CurrentTab { get { return (FormatCellsFormInitialTabPage)(tabControl.SelectedIndex); } }

        private void btnClear_Click(object sender, RoutedEventArgs e) {
            viewModel.Clear();
            UnselectNumberCategory();
            UnselectFillPatternStyle();

        }

        private void tabControl_SelectionChanged(object sender, TabControlSelectionChangedEventArgs e) {
            // Selection can change during InitializeComponent, before the constructor stores the
            // view model, and this check skips that early call.
            if (viewModel != null)
                UnselectNumberCategory();
        }

        void UnselectNumberCategory() {
            if (CurrentTab == FormatCellsFormInitialTabPage.TabNumber && viewModel.NumberFormatViewModel.NumberFormat == null)
                numberFormatControl.lstCategory.SelectedIndex = -1;
        }
        void UnselectFillPatternStyle() {
            if (CurrentTab == FormatCellsFormInitialTabPage.TabFill)
                fillControl.UnselectPatternStyle();
        }
    }
}
