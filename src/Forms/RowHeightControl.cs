/*
 * Hosts a single text box for entering a row height, with the given view model set as its data
 * context.
 */
using DevExpress.Garsator.Editors.Validation;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Spreadsheet.Forms
{
    public partial class RowHeightControl : UserControl
    {
        public RowHeightControl(RowHeightViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
