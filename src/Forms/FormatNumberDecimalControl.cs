/*
 * Wraps the decimal-places spin editor. ValidateDecimalPlaces runs the editor's validation, which
 * raises the Validate event handled by OnDecimalPlacesValidate; values outside 0 to 30 are marked
 * invalid with a localized message.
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
    using DevExpress.SyvoRia.Localization;
public partial class FormatNumberDecimalControl : UserControl {
        public FormatNumberDecimalControl() {
            InitializeComponent();
        }
        public bool ValidateDecimalPlaces() {
            return edtDecimalPlaces.DoValidate();
        }
        void OnDecimalPlacesValidate(object sender, ValidationEventArgs e) {
            int outValue;
            const double minValue = 0;
            const double maxValue = 30;
            // A null value skips the range check and stays valid.
            if (e.Value == null)
                return;
            int.TryParse(e.Value.ToString(), out outValue);
            // The parsed int is compared against the bounds; for example, 30 passes and 31 fails.
            if (outValue < minValue || outValue > maxValue) {
                e.IsValid = false;
                // minValue and maxValue fill the two placeholders of the localized message.
                e.SetError(string.Format(SyvoRiaLocalizer.GetString(SyvoRiaStringId.MsgValueMustBeBetween01_BlankBlankBlank02), minValue, maxValue));
            }
        }
    }
}
