/*
 * An editor for a cell reference. While it is activated, the cells selected in the spreadsheet are
 * written into it as a reference (with its prefix, absolute or relative as its position type says,
 * and with the sheet name if asked). Its button collapses the dialog around it so that cells can be
 * picked, and expands it again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public enum ReferenceEditSelectionMode {
		Cell
	}
	public class ReferenceEditController {
		public ReferenceEditSelectionMode SelectionMode { get; set; }
	}
	public class ReferenceEdit : ButtonEdit, IDisposable {
		readonly ReferenceEditController controller = new ReferenceEditController();
		ISpreadsheetControl spreadsheetControl;
		DocumentModel subscribedModel;
		Button collapseButton;
		bool activated;
		bool isCollapsed;
		public ReferenceEdit() {
			PositionType = PositionType.Absolute;
			IncludeSheetName = true;
		}
		public ISpreadsheetControl SpreadsheetControl {
			get { return spreadsheetControl; }
			set {
				UnsubscribeModel();
				spreadsheetControl = value;
				if (activated)
					SubscribeModel();
			}
		}
		public PositionType PositionType { get; set; }
		public string EditValuePrefix { get; set; }
		public bool IncludeSheetName { get; set; }
		public bool SuppressActiveSheetChanging { get; set; }
		public ReferenceEditController Controller { get { return controller; } }
		public object NullValue { get { return null; } }
		public bool Activated {
			get { return activated; }
			set {
				if (activated == value)
					return;
				activated = value;
				if (activated)
					SubscribeModel();
				else
					UnsubscribeModel();
				if (ActivatedChanged != null)
					ActivatedChanged(this, EventArgs.Empty);
			}
		}
		public bool IsCollapsed { get { return isCollapsed; } }
		public event EventHandler ActivatedChanged;
		public event CollapsedChangedEventHandler CollapsedChanged;
		protected override void AddButtons(ButtonsControl buttons) {
			collapseButton = new Button() { Content = "\u25B4", Focusable = false, MinWidth = 20 };
			collapseButton.Click += (sender, e) => SetCollapsed(!isCollapsed);
			buttons.Items.Add(collapseButton);
		}
		void SetCollapsed(bool value) {
			isCollapsed = value;
			collapseButton.Content = value ? "\u25BE" : "\u25B4";
			Activated = true;
			if (CollapsedChanged != null)
				CollapsedChanged(this, new CollapsedChangedEventArgs(value));
		}
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);
			Activated = true;
		}
		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnLostKeyboardFocus(e);
			// Focus that moves to another element of the same dialog ends the picking of cells; focus
			// that leaves for the spreadsheet keeps it.
			DependencyObject newFocus = e.NewFocus as DependencyObject;
			if (newFocus != null && !IsKeyboardFocusWithin && Window.GetWindow(newFocus) == Window.GetWindow(this))
				Activated = false;
		}
		void SubscribeModel() {
			if (spreadsheetControl == null || subscribedModel != null)
				return;
			subscribedModel = spreadsheetControl.InnerControl.DocumentModel;
			subscribedModel.InnerSelectionChanged += OnSelectionChanged;
		}
		void UnsubscribeModel() {
			if (subscribedModel == null)
				return;
			subscribedModel.InnerSelectionChanged -= OnSelectionChanged;
			subscribedModel = null;
		}
		void OnSelectionChanged(object sender, EventArgs e) {
			Worksheet sheet = subscribedModel.ActiveSheet;
			if (sheet == null)
				return;
			EditValue = EditValuePrefix + sheet.Selection.ActiveRange.ToString(PositionType == PositionType.Absolute, IncludeSheetName);
		}
		public void Dispose() {
			UnsubscribeModel();
		}
	}
}
