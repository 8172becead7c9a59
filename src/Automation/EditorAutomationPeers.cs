/*
 * Automation peers of the spreadsheet's own editors. An editor that asks for it through
 * UseDisplayValueForAutomation is named by the text it shows.
 */
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Automation {
	/// <summary>
	/// Reports the control type passed in by the subclass, and the owner's runtime type name as its
	/// class name.
	/// </summary>
	public abstract class SpreadsheetEditorAutomationPeer : FrameworkElementAutomationPeer {
		readonly AutomationControlType controlType;
		protected SpreadsheetEditorAutomationPeer(BaseEdit owner, AutomationControlType controlType)
			: base(owner) {
			this.controlType = controlType;
		}
		/// <summary>
		/// False here, so the base name is kept; the combo box and spin peers override it to read
		/// their owner's UseDisplayValueForAutomation.
		/// </summary>
		protected virtual bool UseDisplayValue { get { return false; } }
		protected override AutomationControlType GetAutomationControlTypeCore() {
			return controlType;
		}
		protected override string GetClassNameCore() {
			return Owner.GetType().Name;
		}
		protected override string GetNameCore() {
			// The base name is computed first, but it is replaced by DisplayText when
			// UseDisplayValue is true and the owner is a TextEdit; otherwise the base name is
			// returned.
			string name = base.GetNameCore();
			TextEdit textEdit = Owner as TextEdit;
			if (UseDisplayValue && textEdit != null)
				return textEdit.DisplayText;
			return name;
		}
	}
	public class SpreadsheetComboBoxEditAutomationPeer : SpreadsheetEditorAutomationPeer {
		public SpreadsheetComboBoxEditAutomationPeer(SpreadsheetComboBoxEdit owner)
			: base(owner, AutomationControlType.ComboBox) {
		}
		protected override bool UseDisplayValue { get { return ((SpreadsheetComboBoxEdit)Owner).UseDisplayValueForAutomation; } }
	}
	public class SpreadsheetSpinEditAutomationPeer : SpreadsheetEditorAutomationPeer {
		public SpreadsheetSpinEditAutomationPeer(SpreadsheetSpinEdit owner)
			: base(owner, AutomationControlType.Spinner) {
		}
		protected override bool UseDisplayValue { get { return ((SpreadsheetSpinEdit)Owner).UseDisplayValueForAutomation; } }
	}
	/// <summary>
	/// Does not override UseDisplayValue, so it keeps the base false and reports only the base
	/// name.
	/// </summary>
	public class SpreadsheetPopupColorEditAutomationPeer : SpreadsheetEditorAutomationPeer {
		public SpreadsheetPopupColorEditAutomationPeer(SpreadsheetPopupColorEdit owner)
			: base(owner, AutomationControlType.ComboBox) {
		}
	}
}
