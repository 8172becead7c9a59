/*
 * The formula bar a window places beside a spreadsheet control and binds to it (SpreadsheetControl):
 * the active cell's reference, a cancel, an OK and an insert function button, and a cell editor that
 * shows the active cell's value (its edit text), or the text being typed into the cell, and writes what is typed into
 * it to the active cell on Enter or OK. It registers itself with its control as the engine's formula
 * bar service; the function arguments dialog takes over its buttons and editor keys while it is open.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetFormulaBarControl : UserControl, IFormulaBarControl {
		public static readonly DependencyProperty SpreadsheetControlProperty = DependencyProperty.Register("SpreadsheetControl", typeof(SpreadsheetControl), typeof(SpreadsheetFormulaBarControl),
			new PropertyMetadata(null, (d, e) => ((SpreadsheetFormulaBarControl)d).OnSpreadsheetControlChanged((SpreadsheetControl)e.OldValue, (SpreadsheetControl)e.NewValue)));
		readonly TextBlock nameBox = new TextBlock() { Width = 80, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(4, 0, 4, 0) };
		readonly Button cancelButton = new Button() { Content = "\u2715", Width = 24, Focusable = false };
		readonly Button okButton = new Button() { Content = "\u2713", Width = 24, Focusable = false };
		readonly Button functionButton = new Button() { Content = "fx", Width = 24, Focusable = false };
		readonly GarsatorCellInplaceEditor editor = new GarsatorCellInplaceEditor();
		public SpreadsheetFormulaBarControl() {
			DockPanel panel = new DockPanel();
			foreach (FrameworkElement element in new FrameworkElement[] { nameBox, cancelButton, okButton, functionButton }) {
				DockPanel.SetDock(element, Dock.Left);
				panel.Children.Add(element);
			}
			panel.Children.Add(editor);
			Content = panel;
			cancelButton.Click += (sender, e) => EndEdit(false);
			okButton.Click += (sender, e) => EndEdit(true);
			functionButton.Click += (sender, e) => {
				if (SpreadsheetControl != null)
					SpreadsheetControl.ShowInsertFunctionForm(new InsertFunctionViewModel(SpreadsheetControl));
			};
			editor.KeyDown += OnEditorKeyDown;
			// While the user types here, this editor is the current one and the view opens no cell editor.
			editor.GotKeyboardFocus += (sender, e) => SetCurrentEditable(true);
			editor.LostKeyboardFocus += (sender, e) => {
				SetCurrentEditable(false);
				UpdateText();
			};
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		public ICellInplaceEditor InplaceEditor { get { return editor; } }
		void OnSpreadsheetControlChanged(SpreadsheetControl oldValue, SpreadsheetControl newValue) {
			if (oldValue != null && oldValue.GetService(typeof(IFormulaBarControl)) == this)
				oldValue.DocumentModel.RemoveService(typeof(IFormulaBarControl));
			if (newValue != null)
				newValue.DocumentModel.AddService(typeof(IFormulaBarControl), this);
			UpdateText();
		}
		void SetCurrentEditable(bool value) {
			editor.CurrentEditable = value;
			ViewControl view = SpreadsheetControl != null ? SpreadsheetControl.ViewControl : null;
			if (view != null)
				view.GetEditor().CurrentEditable = !value;
		}
		internal void UpdateText() {
			SpreadsheetControl control = SpreadsheetControl;
			Worksheet sheet = control != null ? control.DocumentModel.ActiveSheet : null;
			if (editor.CurrentEditable || sheet == null)
				return;
			CellPosition position = sheet.Selection.ActiveCell;
			nameBox.Text = position.ToString();
			// While the cell's text editor is open, the bar shows what is being typed into it.
			GarsatorCellInplaceEditor cellEditor = control.ViewControl != null ? control.ViewControl.GetEditor() : null;
			ICell cell = sheet.TryGetCell(position.Column, position.Row);
			editor.Text = cellEditor != null && cellEditor.Visibility == Visibility.Visible ? cellEditor.Text : CellEditText.Get(cell, control.DocumentModel.Culture);
		}
		void EndEdit(bool commit) {
			SpreadsheetControl control = SpreadsheetControl;
			if (control == null || !editor.CurrentEditable)
				return;
			if (control.ViewControl != null)
				control.ViewControl.EndEdit(false);
			if (commit)
				control.SetActiveCellText(editor.Text);
			control.SetFocus();
		}
		void OnEditorKeyDown(object sender, KeyEventArgs e) {
			// Left unhandled, so that the keys also reach the function arguments dialog's handler.
			if (e.Key == Key.Enter || e.Key == Key.Escape)
				EndEdit(e.Key == Key.Enter);
		}
		public void SubscribeFunctionArgumentsControlEvents(RoutedEventHandler okClick, RoutedEventHandler cancelClick, KeyEventHandler editorKeyDown) {
			okButton.Click += okClick;
			cancelButton.Click += cancelClick;
			editor.KeyDown += editorKeyDown;
		}
		public void UnSubscribeFunctionArgumentsControlEvents(RoutedEventHandler okClick, RoutedEventHandler cancelClick, KeyEventHandler editorKeyDown) {
			okButton.Click -= okClick;
			cancelButton.Click -= cancelClick;
			editor.KeyDown -= editorKeyDown;
		}
	}
}
