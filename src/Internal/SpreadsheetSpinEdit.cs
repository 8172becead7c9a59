/*
 * A spreadsheet spin editor with its own automation peer and a UseDisplayValueForAutomation flag
 * that defaults to false. It gives the spin buttons readable captions once the control has loaded,
 * because only then can the named template parts be found.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
    using System.Windows;
    using System.Windows.Automation.Peers;
    using DevExpress.Garsator.Core.Native;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Spreadsheet.Automation;
    using DevExpress.Garsator.Spreadsheet.Localization;

    public class SpreadsheetSpinEdit : SpinEdit {
        public static readonly DependencyProperty UseDisplayValueForAutomationProperty;
        static SpreadsheetSpinEdit() {
            UseDisplayValueForAutomationProperty = DependencyProperty.Register("UseDisplayValueForAutomation", typeof(bool),
                typeof(SpreadsheetSpinEdit), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));
        }
        public SpreadsheetSpinEdit()
            : base() {
            // Captions are set in the Loaded handler rather than here, because the template's
            // named parts do not yet exist at construction time.
            Loaded += OnLoaded;
        }
        public bool UseDisplayValueForAutomation {
            get { return (bool)GetValue(UseDisplayValueForAutomationProperty); }
            set { SetValue(UseDisplayValueForAutomationProperty, value); }
        }
        void OnLoaded(object sender, RoutedEventArgs e) {
            ButtonsControl rightButtons = LayoutHelper.FindElementByName(this, "PART_RightButtons") as ButtonsControl;
            // If no element named PART_RightButtons is found, or it is not a ButtonsControl, the
            // button captions stay unchanged.
            if (rightButtons != null) {
                // The up button gets the More caption and the down button gets the Less caption,
                // so assistive tools can tell the two apart.
                AutomationHelper.SetupUIElement(rightButtons, "PART_SpinUpButton", SpreadsheetControlStringId.Caption_SpreadsheetSpinEditMore);
                AutomationHelper.SetupUIElement(rightButtons, "PART_SpinDownButton", SpreadsheetControlStringId.Caption_SpreadsheetSpinEditLess);
            }
        }
        protected override AutomationPeer OnCreateAutomationPeer() {
            return new SpreadsheetSpinEditAutomationPeer(this);
        }
    }
}
