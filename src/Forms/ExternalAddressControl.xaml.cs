/*
 * Wraps one button editor for an external link address and exposes its text as a string and its
 * caret offset.
 */
using System.Windows;
using System.Windows.Controls;


namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ExternalAddressControl : UserControl {
		public ExternalAddressControl() {
			InitializeComponent();
		}
		public string Text {
			// A null edit value is returned as an empty string, never as null.
			get { return this.btnEditAddress.EditValue != null ? this.btnEditAddress.EditValue.ToString() : ""; }
			set { this.btnEditAddress.EditValue = value; }
		}
		public int TextEditSelectionStart { get { return this.btnEditAddress.SelectionStart; } set { this.btnEditAddress.SelectionStart = value;} }
		public Editors.ButtonEdit TextEdit { get { return this.btnEditAddress; } }
	}
}
