/*
 * Drop-down list shown over a cell that has data validation, offering only the values passed to
 * SetAllowedValues. Activate makes it visible and opens its popup, and Deactivate collapses it and
 * closes the popup. Closing the popup or clicking an item runs spreadsheet commands through the
 * SpreadsheetControl found when the template is applied.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Utils.Commands;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class GarsatorDataValidationInplaceEditor : ComboBoxEdit, IDataValidationInplaceEditor {
		SpreadsheetControl control;
		public GarsatorDataValidationInplaceEditor() {
			PopupMaxHeight = MaxHeight = 180;
			EditValuePostMode = PostMode.Immediate;
			SetVisible(false);
		}
		/// <summary>
		/// While the popup list exists, its selected item is read instead of EditValue.
		/// </summary>
		public object Value { get { return PopupElement == null ? EditValue : ((DevExpress.Garsator.Editors.Popups.PopupListBox)PopupElement).SelectedItem; } }
		void SetVisible(bool visible) {
			Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
			if (visible) 
				ShowPopup();
			else 
				ClosePopup();
		}
		#region IDataValidationInplaceEditor
		public void Activate() {
			SetVisible(true);
		}
		public void Deactivate() {
			SetVisible(false);
		}
		public void SetAllowedValues(List<string> values, string activeValue) {
			SetAllowedValuesCore(values, activeValue);
		}
		public void SetAllowedValues(List<DataValidationInplaceValue> values, DataValidationInplaceValue activeValue) {
			SetAllowedValuesCore(values, activeValue);
		}
		/// <summary>
		/// Both overloads replace the whole list. EndUpdate sits in finally so the item collection
		/// does not stay in update mode if adding fails.
		/// </summary>
		void SetAllowedValuesCore(System.Collections.IList values, object activeValue) {
			Items.BeginUpdate();
			try {
				Items.Clear();
				for (int i = 0; i < values.Count; i++) {
					Items.Add(values[i]);
				}
				SelectedItem = activeValue;
			}
			finally {
				Items.EndUpdate();
			}
		}
		public void SetBounds(Rectangle bounds) {
			Rect newBounds = bounds.ToRect();
			// Shifted one unit up and left; only the width follows the bounds.
			newBounds.Offset(-1, -1);
			this.SetValue(Canvas.LeftProperty, newBounds.Left);
			this.SetValue(Canvas.TopProperty, newBounds.Top);
			Width = newBounds.Width;
		}
		public void SetFocus() {
			Focus();
		}
		#endregion
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			control = LayoutHelper.FindParentObject<SpreadsheetControl>(this);
		}
		protected override void RaisePopupClosed(PopupCloseMode mode, object value) {
			// While the editor is still visible, a normal close ends the edit and a cancel closes
			// the editor. Deactivate collapses the editor before closing the popup, so that close runs no command.
			if(Visibility == System.Windows.Visibility.Visible) {
				control.CreateCommand(mode == PopupCloseMode.Normal ? SpreadsheetCommandId.DataValidationInplaceEndEdit : SpreadsheetCommandId.DataValidationCloseEditor).Execute();
			}
			base.RaisePopupClosed(mode, value);
		}
		protected override void ClosePopupOnClick() {
			base.ClosePopupOnClick();
			// The close command runs after the base handling of the click.
			control.CreateCommand(SpreadsheetCommandId.DataValidationCloseEditor).Execute();
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			// Every key is marked handled and the base handler is skipped, so keys pressed in this
			// editor do nothing.
			e.Handled = true;
		}
	}
}
