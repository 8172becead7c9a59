/*
 * Hosts the function-arguments editor in a dialog and hands text editing over to the spreadsheet's
 * formula bar while it is loaded. On load it subscribes to the view model, the argument collection
 * and formula bar events and makes the cell's in-place editor unfocusable; on unload it undoes
 * each of these. The formula bar's OK and Cancel, and Enter and Escape in its editor, close the
 * hosting dialog with a matching result, and newly added argument editors are wired to the
 * spreadsheet as they appear.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FunctionArgumentsControl : ReferenceEditBaseControl {
		readonly SpreadsheetFormulaBarControl formulaBar;
		readonly GarsatorCellInplaceEditor garsatorInplaceEditor;
		readonly FunctionArgumentsViewModel viewModel;
		public FunctionArgumentsControl(FunctionArgumentsViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			formulaBar = (SpreadsheetFormulaBarControl)SpreadsheetControl.GetService(typeof(IFormulaBarControl));
			garsatorInplaceEditor = ((SpreadsheetControl)SpreadsheetControl).ViewControl.GetEditor();
			this.viewModel = viewModel;
		}
		void ReferenceEditBaseControl_Loaded(object sender, RoutedEventArgs e) {
			argumentPanel.Caption = viewModel.FunctionName;
			viewModel.PropertyChanged += OnFunctionChanged;
			argumentGroup.Items.CollectionChanged += OnArgumentsCollectionChanged;
			SubscribeFormulaBarEvents();
			SetFormulaBarAsActiveEditor();
			// Keeps focus away from the cell's in-place editor while the dialog is open; Unloaded
			// restores it, so the two handlers must stay symmetric.
			garsatorInplaceEditor.Focusable = false;
			DataContext = viewModel;
		}
		void ReferenceEditBaseControl_Unloaded(object sender, RoutedEventArgs e) {
			viewModel.PropertyChanged -= OnFunctionChanged;
			argumentGroup.Items.CollectionChanged -= OnArgumentsCollectionChanged;
			UnSubscribeFormulaBarEvents();
			garsatorInplaceEditor.Focusable = true;
		}
		void SetFormulaBarAsActiveEditor() {
			var cellEditor = formulaBar.InplaceEditor;
			// Editing switches to the formula bar only when it isn't already editable, clearing
			// the in-place editor's flag at the same time.
			if (!cellEditor.CurrentEditable) {
				cellEditor.CurrentEditable = true;
				garsatorInplaceEditor.CurrentEditable = false;
			}
		}
		void OnArgumentsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			switch (e.Action) {
				case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
					if (e.NewItems.Count == 0)
						return;
					// Only the editor at the notification's starting index is wired; the other
					// collection actions need no handling here.
					ReferenceEdit referenceEdit = argumentGroup.GetReferenceEditor(e.NewStartingIndex);
					referenceEdit.SpreadsheetControl = viewModel.SpreadsheetControl;
					SetUpReferenceEditor(referenceEdit, PositionType.Relative, null, false, false);
					SubscribeReferenceEdit(referenceEdit);
					break;
				case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
				case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
				default:
					break;
			}
		}
		void OnFunctionChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			if (e.PropertyName == "FunctionName" && String.Compare((string)argumentPanel.Caption, viewModel.FunctionName) != 0)
				argumentPanel.Caption = viewModel.FunctionName;
		}
		void SubscribeFormulaBarEvents() {
			formulaBar.SubscribeFunctionArgumentsControlEvents(OnFormulaBarOkClick, OnFormulaBarCancelClick, OnFormulaBarEditorKeyDown);
			formulaBar.PreviewGotKeyboardFocus += OnFormulaBarPreviewGotKeyboardFocus;
			formulaBar.PreviewLostKeyboardFocus += OnFormulaBarPreviewLostKeyboardFocus;
		}
		void UnSubscribeFormulaBarEvents() {
			formulaBar.UnSubscribeFunctionArgumentsControlEvents(OnFormulaBarOkClick, OnFormulaBarCancelClick, OnFormulaBarEditorKeyDown);
			formulaBar.PreviewGotKeyboardFocus -= OnFormulaBarPreviewGotKeyboardFocus;
			formulaBar.PreviewLostKeyboardFocus -= OnFormulaBarPreviewLostKeyboardFocus;
		}
		void OnFormulaBarPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
			// A focus move under the mouse, such as a click into the formula bar, is allowed and
			// deactivates the argument editors; any other move, such as Tab, is cancelled by
			// marking the event handled.
			if (e.NewFocus.IsMouseOver)
				argumentGroup.DeactivateAllEditors();
			else
				e.Handled = true;
		}
		void OnFormulaBarPreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e) {
			TextBox textBox = e.NewFocus as TextBox;
			if (textBox != null) {
				// When focus leaves the formula bar for a text box inside one of this control's
				// reference editors, that editor becomes the active one.
				var referenceEdit = textBox.FindElementByTypeInParents<ReferenceEdit>(this);
				if (referenceEdit != null)
					referenceEdit.Activated = true;
			}
		}
		void OnFormulaBarOkClick(object sender, RoutedEventArgs e) {
			Close(true);
		}
		void OnFormulaBarCancelClick(object sender, RoutedEventArgs e) {
			Close(false);
		}
		void OnFormulaBarEditorKeyDown(object sender, KeyEventArgs e) {
			if (e.Key == Key.Enter)
				Close(true);
			else if (e.Key == Key.Escape)
				Close(false);
		}
		void Close(bool? dialogResult) {
			// Outside a CustomDXDialog this does nothing; DialogResult is set before Close so the
			// caller sees true for OK and false for Cancel.
			CustomDXDialog dialog = Parent as CustomDXDialog;
			if (dialog != null) {
				dialog.DialogResult = dialogResult;
				dialog.Close();
			}
		}
	}
}
