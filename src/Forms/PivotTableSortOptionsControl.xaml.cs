/*
 * Hosts the pivot sort options view and sets the view model as DataContext after
 * InitializeComponent, so any data bindings in the view resolve against it.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PivotTableSortOptionsControl : UserControl {
        #region Fields
        PivotTableSortOptionsViewModel viewModel;
        #endregion
      
        public PivotTableSortOptionsControl(PivotTableSortOptionsViewModel viewModel) {
            InitializeComponent();
            DataContext = viewModel;
            this.viewModel = viewModel;
            
        }
    }
}
