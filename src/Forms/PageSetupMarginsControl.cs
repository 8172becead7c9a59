/*
 * Code-behind for the margins page; it only loads its XAML layout.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using System.Windows.Controls;
    public partial class PageSetupMarginsControl : UserControl {
        public PageSetupMarginsControl() {
            InitializeComponent();
        }
    }
}
