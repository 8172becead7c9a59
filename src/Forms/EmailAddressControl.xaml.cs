/*
 * Wraps an address editor and a subject editor, and exposes each one's text, the editor itself and
 * its caret offset so callers can read or restore input.
 */
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class EmailAddressControl : UserControl {
		public EmailAddressControl() {
			InitializeComponent();
		}
		public string EmailText {
			// A null edit value reads as an empty string, so a null that is set reads back as
			// empty.
			get { return this.teEmail.EditValue != null ? this.teEmail.EditValue.ToString() : ""; }
			set { this.teEmail.EditValue = value; }
		}
		public string SubjectText {
			get { return this.teSubject.EditValue != null ? this.teSubject.EditValue.ToString() : ""; }
			set { this.teSubject.EditValue = value; }
		}
		public Editors.TextEdit EmailTextEdit { get { return this.teEmail; } }
		public Editors.TextEdit SubjectTextEdit { get { return this.teSubject; } }
		/// <summary>
		/// Caret offset within the address text, passed straight through to the editor.
		/// </summary>
		public int EmailSelectionStart { get { return this.teEmail.SelectionStart; } set { this.teEmail.SelectionStart = value; } }
		public int SubjectSelectionStart { get { return this.teSubject.SelectionStart; } set { this.teSubject.SelectionStart = value; } }
	}
}
