/*
 * Code-behind for the print area and repeated rows and columns page.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using System.Windows.Controls;
    public partial class PageSetupSheetControl : UserControl {
        public PageSetupSheetControl() {
            InitializeComponent();
        }
    }
}
