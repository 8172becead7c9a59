/*
 * A spreadsheet combo box editor that supplies its own automation peer. It adds a bool dependency
 * property, UseDisplayValueForAutomation, which defaults to false.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
    using System.Windows;
    using System.Windows.Automation.Peers;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Spreadsheet.Automation;

    public class SpreadsheetComboBoxEdit : ComboBoxEdit {
        public static readonly DependencyProperty UseDisplayValueForAutomationProperty;
        static SpreadsheetComboBoxEdit() {
            // Registered once in the static constructor. It uses no metadata options, so changing
            // the value does not invalidate layout or rendering.
            UseDisplayValueForAutomationProperty = DependencyProperty.Register("UseDisplayValueForAutomation", typeof(bool),
                typeof(SpreadsheetComboBoxEdit), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.None));
        }
        public SpreadsheetComboBoxEdit() {
        }
        public bool UseDisplayValueForAutomation {
            get { return (bool)GetValue(UseDisplayValueForAutomationProperty); }
            set { SetValue(UseDisplayValueForAutomationProperty, value); }
        }
        /// <summary>
        /// Replaces the default peer, so UI Automation clients see the spreadsheet-specific peer
        /// for this editor.
        /// </summary>
        protected override AutomationPeer OnCreateAutomationPeer() {
            return new SpreadsheetComboBoxEditAutomationPeer(this);
        }
    }
}
