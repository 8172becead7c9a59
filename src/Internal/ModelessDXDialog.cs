/*
 * Base for dialogs that stay non-modal. IsModal is false, Show opens the window without blocking,
 * and the button overload of ShowDialog throws NotSupportedException.
 */
using System;
using System.Windows;
using DevExpress.Garsator.Core;
using System.ComponentModel;
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public class ModelessDXDialog : CustomDXDialog {
        public ModelessDXDialog(String title) : base(title) { }
        public ModelessDXDialog(String title, DialogButtons dialogButtons) : base(title, dialogButtons) { }
        public override bool IsModal { get { return false; } }

        /// <summary>
        /// Window.Show is not virtual, so casting to Window calls it directly instead of any Show
        /// that the base dialog defines.
        /// </summary>
        public new void Show() {
            ((Window)this).Show();
        }

        public new MessageBoxResult ShowDialog(MessageBoxButton button) {
            throw new NotSupportedException();
        }

        protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {
            // Any button records its result and closes the window; the base click handling is
            // skipped.
            this.DialogResult = result;
            Close();
        }

        protected override void OnClose() {
            this.DialogResult = false;
            base.OnClose();
        }
        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            // Unless closing was cancelled, the owner window, if any, is activated again.
            if (!e.Cancel && this.Owner!=null) {
                this.Owner.Activate();
            }
        }
    }
}
