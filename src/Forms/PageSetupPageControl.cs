/*
 * Code-behind for the page settings page; it only loads its XAML layout.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using System.Windows.Controls;
    public partial class PageSetupPageControl : UserControl {
        public PageSetupPageControl() {
            InitializeComponent();
        }
    }
}
