/*
 * What the control shows and edits: its worksheet view (the ViewControl of its template), which it
 * keeps in step with the document, the formula bar registered with it, the text typed into a cell,
 * the custom cell editors a CustomCellEdit handler sets up, and the context menus shown through its
 * context menu service, with PopupMenuShowing raised and the matching MenuCustomizations applied.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Menu;
using DevExpress.Garsator.Spreadsheet.Services;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		readonly ObservableCollection<SpreadsheetMenuCustomization> menuCustomizations = new ObservableCollection<SpreadsheetMenuCustomization>();
		DocumentModel subscribedModel;
		SpreadsheetMenuType contextMenuType = SpreadsheetMenuType.None;
		#region Properties
		public ViewControl ViewControl { get; internal set; }
		public ObservableCollection<SpreadsheetMenuCustomization> MenuCustomizations { get { return menuCustomizations; } }
		internal SpreadsheetMenuType ContextMenuType { get { return contextMenuType; } }
		#endregion
		#region Events
		public event SpreadsheetCustomCellEditEventHandler CustomCellEdit;
		public event EventHandler<PopupMenuShowingEventArgs> PopupMenuShowing;
		internal BaseEditSettings RaiseCustomCellEdit(Cell cell, CustomCellInplaceEditor editor) {
			SpreadsheetCustomCellEditEventArgs e = new SpreadsheetCustomCellEditEventArgs(cell, editor.EditorType, editor.Value);
			if (CustomCellEdit != null)
				CustomCellEdit(this, e);
			return e.EditSettings;
		}
		internal void RaisePopupMenuShowing(PopupMenuShowingEventArgs e) {
			if (PopupMenuShowing != null)
				PopupMenuShowing(this, e);
		}
		#endregion
		void InitializeView() {
			DocumentModel.AddService(typeof(ISpreadsheetContextMenuService), new SpreadsheetContextMenuService());
			innerControl.EmptyDocumentCreated += (sender, e) => SubscribeModel();
			innerControl.DocumentLoaded += (sender, e) => SubscribeModel();
			innerControl.UpdateUI += OnViewChanged;
			SubscribeModel();
		}
		void SubscribeModel() {
			if (subscribedModel != null) {
				subscribedModel.ActiveSheetChanged -= OnViewChanged;
				subscribedModel.InnerSelectionChanged -= OnViewChanged;
				subscribedModel.CellChanged -= OnViewChanged;
			}
			subscribedModel = DocumentModel;
			subscribedModel.ActiveSheetChanged += OnViewChanged;
			subscribedModel.InnerSelectionChanged += OnViewChanged;
			subscribedModel.CellChanged += OnViewChanged;
			OnViewChanged(this, EventArgs.Empty);
		}
		void OnViewChanged(object sender, EventArgs e) {
			if (ViewControl != null)
				ViewControl.UpdateView();
			UpdateFormulaBar();
		}
		internal void UpdateFormulaBar() {
			SpreadsheetFormulaBarControl formulaBar = GetService(typeof(IFormulaBarControl)) as SpreadsheetFormulaBarControl;
			if (formulaBar != null)
				formulaBar.UpdateText();
		}
		internal void SetActiveCellText(string text) {
			Worksheet sheet = DocumentModel.ActiveSheet;
			if (sheet != null)
				sheet.GetCell(sheet.Selection.ActiveCell.Column, sheet.Selection.ActiveCell.Row).SetValueFromText(text);
		}
		internal bool ShowContextMenu(SpreadsheetMenuType menuType) {
			ISpreadsheetContextMenuService service = GetService(typeof(ISpreadsheetContextMenuService)) as ISpreadsheetContextMenuService;
			contextMenuType = menuType;
			return service != null && service.ShowContextMenu(this);
		}
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);
			// Keys typed into the control go to its view, which selects and edits the cells.
			if (e.NewFocus == this && ViewControl != null)
				ViewControl.Focus();
		}
	}
}
