/*
 * A spreadsheet popup color editor that uses its own default style key and gives UI Automation
 * clients a spreadsheet-specific automation peer.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
    using System.Windows.Automation.Peers;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Spreadsheet.Automation;

    public class SpreadsheetPopupColorEdit : PopupColorEdit {
        public SpreadsheetPopupColorEdit() {
            DefaultStyleKey = typeof(SpreadsheetPopupColorEdit);
        }
        protected override AutomationPeer OnCreateAutomationPeer() {
            return new SpreadsheetPopupColorEditAutomationPeer(this);
        }
    }
}
