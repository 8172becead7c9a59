/*
 * How the control shows its dialogs: a view goes into its host dialog, owned by the control's
 * window. A modal form tells whether it was closed with OK; a modeless one reports its closing.
 */
using System;
using System.Windows;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		protected internal bool ShowModalForm(FrameworkElement view, string title) {
			return ShowModalForm(new CustomDXDialog(title, DialogButtons.OkCancel), view);
		}
		protected internal bool ShowModalForm(CustomDXDialog dialog, FrameworkElement view) {
			PrepareForm(dialog, view);
			return dialog.ShowDialog() == true;
		}
		protected internal void ShowModelessForm(ModelessDXDialog dialog, FrameworkElement view, EventHandler onClosed) {
			PrepareForm(dialog, view);
			if (onClosed != null)
				dialog.Closed += onClosed;
			dialog.Show();
		}
		void PrepareForm(CustomDXDialog dialog, FrameworkElement view) {
			if (view != null)
				dialog.Content = view;
			Window owner = Window.GetWindow(this);
			if (owner != null && owner != dialog)
				dialog.Owner = owner;
		}
	}
}
