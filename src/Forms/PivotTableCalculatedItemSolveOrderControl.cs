/*
 * Hosts the view for a pivot calculated-item solve-order view model, assigning DataContext before
 * InitializeComponent so markup bindings resolve against it from the start.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
    #region PivotTableCalculatedItemSolveOrderControl
    public partial class PivotTableCalculatedItemSolveOrderControl : UserControl
    {
        public PivotTableCalculatedItemSolveOrderControl(PivotTableCalculatedItemSolveOrderViewModel viewModel)
        {
            this.DataContext = viewModel;
            this.InitializeComponent();
        }
    }
    #endregion
}
