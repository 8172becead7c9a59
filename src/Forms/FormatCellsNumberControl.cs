/*
 * Places a category list beside the decimal-places editor and exposes ValidateEditors, whose
 * result is the decimal editor's validation outcome.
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
public partial class FormatCellsNumberControl : UserControl {
        public FormatCellsNumberControl() {
            InitializeComponent();
        }
        /// <summary>
        /// Returns false when the decimal-places value is outside its allowed range.
        /// </summary>
        public bool ValidateEditors() {
            return formatNumberDecimalControl.ValidateDecimalPlaces();
        }
    }
}
