/*
 * Hosts a single password box for protecting a sheet, with the given view model set as its data
 * context.
 */
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Spreadsheet.Forms
{
    public partial class ProtectSheetControl : UserControl
    {
        public ProtectSheetControl(ProtectSheetViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
