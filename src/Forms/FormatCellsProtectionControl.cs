/*
 * Holds the cell-protection panel; the constructor only loads its XAML layout, and the class has
 * no logic of its own.
 */
#pragma warning disable 1573
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using System.Windows;
    using DevExpress.Garsator.Printing;
    using DevExpress.Garsator.Spreadsheet.Internal;
    using System.Windows.Controls;
    using DevExpress.Garsator.Editors;
    using System.Windows.Controls.Primitives;
    using System.Windows.Resources;
    using System.Windows.Automation;
public partial class FormatCellsProtectionControl : UserControl {
        public FormatCellsProtectionControl() {
            InitializeComponent();
        }
    }
}
