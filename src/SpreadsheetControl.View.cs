/*
 * What the control shows and edits: its worksheet view (the ViewControl of its template), which it
 * keeps in step with the document, the formula bar registered with it, the text typed into a cell
 * (refused for a locked cell of a protected sheet, and asking for a protected range's password once),
 * the custom cell editors a CustomCellEdit handler sets up, and the context menus shown through its
 * context menu service, with PopupMenuShowing raised and the matching MenuCustomizations applied.
 */
using System;
using System.Collections.Generic;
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
		readonly List<ProtectedRange> unlockedRanges = new List<ProtectedRange>();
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
		// A new or loaded document drops the edit in hand, which was the previous one's.
		void SubscribeModel() {
			if (ViewControl != null)
				ViewControl.EndEdit(false);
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
			if (sheet != null && CanEditActiveCell())
				sheet.GetCell(sheet.Selection.ActiveCell.Column, sheet.Selection.ActiveCell.Row).SetValueFromText(text);
		}
		internal bool CanEditActiveCell() {
			Worksheet sheet = DocumentModel.ActiveSheet;
			if (sheet == null || !sheet.Protection.IsProtected)
				return true;
			CellPosition position = sheet.Selection.ActiveCell;
			ProtectedRange range = sheet.ProtectedRanges.Find(x => x.Range.ContainsCell(position));
			if (range == null) {
				ICell cell = sheet.TryGetCell(position.Column, position.Row);
				return cell != null && !cell.FormatInfo.Locked;
			}
			if (string.IsNullOrEmpty(range.Password) || unlockedRanges.Contains(range))
				return true;
			if (!ShowUnprotectRangeForm(new UnprotectRangeViewModel(this, range)))
				return false;
			unlockedRanges.Add(range);
			return true;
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
