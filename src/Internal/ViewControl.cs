/*
 * The worksheet view in the control's template: it lays the active sheet out as one page for its
 * paint controls (the worksheet renderer, or the chart sheet background), shows a tab for each sheet
 * that is not hidden and activates the clicked one, scrolls with its scroll bars and the mouse wheel
 * (Shift scrolls columns), selects cells, whole columns or rows (by their headings) or the whole sheet (by
 * the select-all corner) with the mouse, and cells with the arrow keys (Shift extends the selection;
 * Shift with Tab or Enter moves back), within the sheet's last row and column and keeping them in view
 * (past hidden rows and columns; a merged range's top left cell stands for the range),
 * selects a drawing object with a click, and shows the control's context menu for what was right-clicked
 * (a cell of a pivot table has its own, a picture or chart the drawing objects' menu; beside the tabs,
 * the list of sheets to activate).
 * It edits the active cell in place: with the text editor, or with the custom editor the engine asks
 * for (its settings come from the control's CustomCellEdit event), or with the data validation list;
 * what is typed is written to the cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Garsator.Spreadsheet.Implementations.Internal;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Layout;
using DevExpress.SyvoRia.Model;
using Page = DevExpress.SyvoRia.Layout.Page;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class ViewControl : Control {
		SpreadsheetControl control;
		WorksheetPaintControl worksheetControl;
		ChartsheetBackgroundControl chartsheetControl;
		FrameworkElement sheetArea;
		Canvas editorCanvas;
		ListBox sheetTabs;
		ScrollBar horizontalScrollBar;
		ScrollBar verticalScrollBar;
		InternalSheetBase shownSheet;
		GarsatorCellInplaceEditor cellEditor;
		GarsatorCustomCellInplaceEditor customEditor;
		GarsatorDataValidationInplaceEditor dataValidationEditor;
		ICellInplaceEditor activeEditor;
		SpreadsheetMenuType selectingType;
		bool updatingTabs;
		bool scrollBarsPending;
		static ViewControl() {
			DefaultStyleKeyProperty.OverrideMetadata(typeof(ViewControl), new FrameworkPropertyMetadata(typeof(ViewControl)));
		}
		public ViewControl() {
			Focusable = true;
			FocusVisualStyle = null;
		}
		public WorksheetPaintControl WorksheetControl { get { return worksheetControl; } }
		bool IsEditing { get { return activeEditor != null; } }
		Worksheet ActiveWorksheet { get { return control != null ? control.DocumentModel.GetActiveSheetCore() as Worksheet : null; } }
		public GarsatorCellInplaceEditor GetEditor() {
			return cellEditor;
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			worksheetControl = (WorksheetPaintControl)GetTemplateChild("PART_Worksheet");
			chartsheetControl = (ChartsheetBackgroundControl)GetTemplateChild("PART_Chartsheet");
			sheetArea = (FrameworkElement)GetTemplateChild("PART_Sheet");
			editorCanvas = (Canvas)GetTemplateChild("PART_Editors");
			sheetTabs = (ListBox)GetTemplateChild("PART_SheetTabs");
			horizontalScrollBar = (ScrollBar)GetTemplateChild("PART_HorizontalScrollBar");
			verticalScrollBar = (ScrollBar)GetTemplateChild("PART_VerticalScrollBar");
			horizontalScrollBar.Scroll += (sender, e) => ScrollTo((int)e.NewValue, worksheetControl.FirstVisibleRow);
			verticalScrollBar.Scroll += (sender, e) => ScrollTo(worksheetControl.FirstVisibleColumn, (int)e.NewValue);
			cellEditor = (GarsatorCellInplaceEditor)GetTemplateChild("PART_CellEditor");
			customEditor = (GarsatorCustomCellInplaceEditor)GetTemplateChild("PART_CustomCellEditor");
			dataValidationEditor = (GarsatorDataValidationInplaceEditor)GetTemplateChild("PART_DataValidationEditor");
			cellEditor.CurrentEditable = true;
			cellEditor.KeyDown += OnEditorKeyDown;
			cellEditor.EditorTextChanged += (sender, e) => control.UpdateFormulaBar();
			customEditor.KeyDown += OnEditorKeyDown;
			dataValidationEditor.IsVisibleChanged += (sender, e) => {
				if (!(bool)e.NewValue)
					Focus();
			};
			sheetArea.SizeChanged += (sender, e) => UpdateView();
			sheetArea.MouseLeftButtonDown += OnSheetMouseLeftButtonDown;
			sheetArea.MouseMove += OnSheetMouseMove;
			sheetArea.MouseLeftButtonUp += (sender, e) => sheetArea.ReleaseMouseCapture();
			sheetArea.MouseRightButtonUp += OnSheetMouseRightButtonUp;
			sheetArea.MouseWheel += OnSheetMouseWheel;
			sheetTabs.SelectionChanged += OnSheetTabsSelectionChanged;
			sheetTabs.MouseRightButtonUp += OnSheetTabsMouseRightButtonUp;
			control = TemplatedParent as SpreadsheetControl;
			if (control != null) {
				control.ViewControl = this;
				control.DocumentModel.AddService(typeof(IDataValidationInplaceEditor), dataValidationEditor);
				UpdateView();
			}
		}
		internal void UpdateView() {
			if (control == null)
				return;
			DocumentModel model = control.DocumentModel;
			DocumentLayout layout = new DocumentLayout(model);
			InternalSheetBase sheet = model.GetActiveSheetCore();
			if (sheet != null)
				layout.Pages.Add(new Page(sheet, new System.Drawing.Rectangle(0, 0, (int)sheetArea.ActualWidth, (int)sheetArea.ActualHeight)));
			bool chartsheet = model.ActiveChartsheet != null;
			worksheetControl.LayoutInfo = layout;
			chartsheetControl.LayoutInfo = layout;
			if (sheet is Worksheet)
				worksheetControl.ScaleFactor = ((Worksheet)sheet).ZoomScale / 100d;
			// Another sheet is shown from its first cell on, with its active cell in view.
			if (sheet != shownSheet) {
				shownSheet = sheet;
				worksheetControl.FirstVisibleColumn = worksheetControl.FirstVisibleRow = 0;
				if (sheet is Worksheet)
					worksheetControl.MakeCellVisible(((Worksheet)sheet).Selection.ActiveCell);
			}
			// The bars look at every used cell: they are updated once, after the changes in hand (a file's cells).
			if (!scrollBarsPending) {
				scrollBarsPending = true;
				Dispatcher.BeginInvoke(new Action(() => {
					scrollBarsPending = false;
					UpdateScrollBars();
				}), System.Windows.Threading.DispatcherPriority.Background);
			}
			worksheetControl.Visibility = chartsheet ? Visibility.Collapsed : Visibility.Visible;
			chartsheetControl.Visibility = chartsheet ? Visibility.Visible : Visibility.Collapsed;
			updatingTabs = true;
			List<string> names = model.Sheets.Where(x => !x.Hidden).Select(x => x.Name).Concat(model.Chartsheets.Select(x => x.Name)).ToList();
			if (!names.SequenceEqual(sheetTabs.Items.OfType<string>()))
				sheetTabs.ItemsSource = names;
			sheetTabs.SelectedIndex = sheet != null ? names.IndexOf(sheet.Name) : -1;
			// a tab shows its sheet's tab colour once its item is made
			foreach (Worksheet tabSheet in model.Sheets) {
				ListBoxItem tab = sheetTabs.ItemContainerGenerator.ContainerFromItem(tabSheet.Name) as ListBoxItem;
				if (tab != null && !tabSheet.TabColor.IsEmpty)
					tab.Background = new SolidColorBrush(tabSheet.TabColor.ToWpfColor());
			}
			updatingTabs = false;
		}
		#region Scrolling
		void UpdateScrollBars() {
			Worksheet sheet = ActiveWorksheet;
			horizontalScrollBar.Visibility = verticalScrollBar.Visibility = sheet != null ? Visibility.Visible : Visibility.Collapsed;
			if (sheet == null)
				return;
			// The bars reach a screen past the last used cell, the active cell and the first visible one.
			int lastColumn = Math.Max(sheet.Selection.ActiveCell.Column, worksheetControl.FirstVisibleColumn);
			int lastRow = Math.Max(sheet.Selection.ActiveCell.Row, worksheetControl.FirstVisibleRow);
			foreach (Cell cell in sheet.GetExistingCells()) {
				lastColumn = Math.Max(lastColumn, cell.Position.Column);
				lastRow = Math.Max(lastRow, cell.Position.Row);
			}
			UpdateScrollBar(horizontalScrollBar, worksheetControl.FirstVisibleColumn, lastColumn, worksheetControl.GetVisibleCount(true), WorksheetPaintControl.MaxColumnCount);
			UpdateScrollBar(verticalScrollBar, worksheetControl.FirstVisibleRow, lastRow, worksheetControl.GetVisibleCount(false), WorksheetPaintControl.MaxRowCount);
		}
		static void UpdateScrollBar(ScrollBar scrollBar, int first, int last, int visibleCount, int maxCount) {
			scrollBar.Maximum = Math.Min(maxCount - 1, last + visibleCount);
			scrollBar.ViewportSize = visibleCount;
			scrollBar.LargeChange = Math.Max(1, visibleCount - 1);
			scrollBar.Value = first;
		}
		void ScrollTo(int column, int row) {
			EndEdit(true);
			worksheetControl.FirstVisibleColumn = Math.Max(0, Math.Min(column, WorksheetPaintControl.MaxColumnCount - 1));
			worksheetControl.FirstVisibleRow = Math.Max(0, Math.Min(row, WorksheetPaintControl.MaxRowCount - 1));
			UpdateScrollBars();
		}
		void OnSheetMouseWheel(object sender, MouseWheelEventArgs e) {
			if (ActiveWorksheet == null)
				return;
			int lines = -e.Delta * SystemParameters.WheelScrollLines / Mouse.MouseWheelDeltaForOneLine;
			if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0)
				ScrollTo(worksheetControl.FirstVisibleColumn + lines, worksheetControl.FirstVisibleRow);
			else
				ScrollTo(worksheetControl.FirstVisibleColumn, worksheetControl.FirstVisibleRow + lines);
			e.Handled = true;
		}
		#endregion
		#region Editing
		void BeginEdit(CellEditorMode mode, string text) {
			Worksheet sheet = ActiveWorksheet;
			if (sheet == null || IsEditing || !cellEditor.CurrentEditable || !control.CanEditActiveCell())
				return;
			CellPosition position = sheet.Selection.ActiveCell;
			worksheetControl.MakeCellVisible(position);
			UpdateScrollBars();
			Rect bounds = worksheetControl.GetCellBounds(position);
			if (bounds.IsEmpty)
				return;
			double scale = worksheetControl.ScaleFactor;
			editorCanvas.LayoutTransform = new ScaleTransform(scale, scale);
			ICell cell = sheet.TryGetCell(position.Column, position.Row);
			string cellText = CellEditText.Get(cell, control.DocumentModel.Culture);
			DataValidationList list = sheet.DataValidationLists.FindLast(x => x.Range.ContainsCell(position));
			if (mode == CellEditorMode.Edit && list != null) {
				dataValidationEditor.SetAllowedValues(list.Values, cellText);
				dataValidationEditor.SetBounds(new Rect(bounds.X / scale, bounds.Y / scale, bounds.Width / scale, bounds.Height / scale).ToRectangle());
				dataValidationEditor.Activate();
				dataValidationEditor.SetFocus();
				return;
			}
			ICellInplaceEditor editor = cellEditor;
			CustomCellInplaceEditor customCellEditor = sheet.CustomCellInplaceEditors.FindLast(x => x.Range.ContainsCell(position));
			BaseEditSettings settings = customCellEditor != null ? control.RaiseCustomCellEdit(sheet.GetCell(position.Column, position.Row), customCellEditor) : null;
			if (settings != null) {
				customEditor.SetSettings(settings, customCellEditor.EditorType);
				editor = customEditor;
			}
			CellFont font = cell != null ? cell.FormatInfo.Font : new CellFont();
			editor.ForeColor = font.Color;
			editor.IsVisible = true;
			editor.SetBounds(new InplaceEditorBoundsInfo(bounds.ToRectangle()));
			editor.SetFont(font.GetFontInfo(), (float)scale);
			editor.SetInitialText(mode == CellEditorMode.Enter ? text : cellText, mode);
			editor.Activate();
			activeEditor = editor;
			editor.SetFocus();
			control.UpdateFormulaBar();
		}
		internal void EndEdit(bool commit) {
			if (dataValidationEditor.Visibility == Visibility.Visible)
				control.CreateCommand(SpreadsheetCommandId.DataValidationCloseEditor).Execute();
			ICellInplaceEditor editor = activeEditor;
			if (editor == null)
				return;
			activeEditor = null;
			string text = editor.Text;
			editor.Close();
			if (commit)
				control.SetActiveCellText(text);
			control.UpdateFormulaBar();
		}
		void OnEditorKeyDown(object sender, KeyEventArgs e) {
			if (e.Key == Key.Enter || e.Key == Key.Tab) {
				EndEdit(true);
				bool back = (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
				if (e.Key == Key.Tab)
					MoveActiveCell(back ? -1 : 1, 0);
				else
					MoveActiveCellOnEnter(back);
			}
			else if (e.Key == Key.Escape)
				EndEdit(false);
			else
				return;
			Focus();
			e.Handled = true;
		}
		protected override void OnTextInput(TextCompositionEventArgs e) {
			base.OnTextInput(e);
			// Text typed into the open data validation list (its editor passes its TextInput on) stays its own.
			if (e.Handled || IsEditing || dataValidationEditor.Visibility == Visibility.Visible || string.IsNullOrEmpty(e.Text) || char.IsControl(e.Text[0]))
				return;
			BeginEdit(CellEditorMode.Enter, e.Text);
			e.Handled = true;
		}
		#endregion
		#region Selection
		void MoveActiveCell(int columnOffset, int rowOffset, bool extend = false) {
			Worksheet sheet = ActiveWorksheet;
			if (sheet == null)
				return;
			CellPosition position = sheet.Selection.ActiveCell;
			// Extending moves the selection's corner across from the active cell.
			CellRange range = sheet.Selection.ActiveRange;
			if (extend)
				position = new CellPosition(range.TopLeft.Column == position.Column ? range.BottomRight.Column : range.TopLeft.Column, range.TopLeft.Row == position.Row ? range.BottomRight.Row : range.TopLeft.Row);
			// A move leaves a merged range from its far side, steps over hidden rows and columns, and lands
			// on a merged range's top left cell.
			CellRange merged = extend ? null : sheet.FindMergedCell(position);
			if (merged != null)
				position = new CellPosition(columnOffset > 0 ? merged.BottomRight.Column : position.Column, rowOffset > 0 ? merged.BottomRight.Row : position.Row);
			do
				position = new CellPosition(Math.Max(0, Math.Min(position.Column + columnOffset, WorksheetPaintControl.MaxColumnCount - 1)), Math.Max(0, Math.Min(position.Row + rowOffset, WorksheetPaintControl.MaxRowCount - 1)));
			while (columnOffset != 0 && sheet.GetColumnWidth(position.Column) == 0 && position.Column + columnOffset >= 0 && position.Column + columnOffset < WorksheetPaintControl.MaxColumnCount
				|| rowOffset != 0 && sheet.GetRowHeight(position.Row) == 0 && position.Row + rowOffset >= 0 && position.Row + rowOffset < WorksheetPaintControl.MaxRowCount);
			merged = extend ? null : sheet.FindMergedCell(position);
			if (merged != null)
				position = merged.TopLeft;
			// Scrolled first, so that the selection's change updates the scroll bars.
			worksheetControl.MakeCellVisible(position);
			if (extend)
				sheet.Selection.SetSelection(new CellRange(sheet, sheet.Selection.ActiveCell, position), sheet.Selection.ActiveCell);
			else
				sheet.Selection.SetSelection(position);
		}
		// Enter moves the active cell the way the selection behaviour says (None leaves it in place), Shift+Enter back.
		void MoveActiveCellOnEnter(bool back) {
			MoveActiveCellModeOnEnterPress mode = control.InnerControl.Options.Behavior.Selection.MoveActiveCellMode;
			int step = back ? -1 : 1;
			MoveActiveCell(step * (mode == MoveActiveCellModeOnEnterPress.Right ? 1 : mode == MoveActiveCellModeOnEnterPress.Left ? -1 : 0), step * (mode == MoveActiveCellModeOnEnterPress.Down ? 1 : mode == MoveActiveCellModeOnEnterPress.Up ? -1 : 0));
		}
		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			if (e.Handled || IsEditing || control == null)
				return;
			bool shift = (Keyboard.Modifiers & ModifierKeys.Shift) != 0;
			switch (e.Key == Key.System ? e.SystemKey : e.Key) {
				case Key.F2:
					BeginEdit(CellEditorMode.Edit, null);
					break;
				case Key.Down:
					if (e.Key == Key.System)
						BeginEdit(CellEditorMode.Edit, null);
					else
						MoveActiveCell(0, 1, shift);
					break;
				case Key.Enter:
					MoveActiveCellOnEnter(shift);
					break;
				case Key.Up:
					MoveActiveCell(0, -1, shift);
					break;
				case Key.Left:
					MoveActiveCell(-1, 0, shift);
					break;
				case Key.Right:
					MoveActiveCell(1, 0, shift);
					break;
				case Key.Tab:
					MoveActiveCell(shift ? -1 : 1, 0);
					break;
				default:
					return;
			}
			e.Handled = true;
		}
		void OnSheetMouseLeftButtonDown(object sender, MouseButtonEventArgs e) {
			EndEdit(true);
			Focus();
			Worksheet sheet = ActiveWorksheet;
			CellPosition position;
			int drawingIndex;
			if (sheet == null)
				return;
			SpreadsheetMenuType menuType = worksheetControl.HitTest(e.GetPosition(worksheetControl), out position, out drawingIndex);
			// A click on a drawing object selects it.
			if (menuType == SpreadsheetMenuType.Picture || menuType == SpreadsheetMenuType.Chart) {
				sheet.Selection.SetSelectedDrawingIndexes(new int[] { drawingIndex });
				e.Handled = true;
				return;
			}
			if (!IsSelectable(menuType))
				return;
			if (e.ClickCount == 2 && menuType == SpreadsheetMenuType.Cell)
				BeginEdit(CellEditorMode.Edit, null);
			else {
				// Shift extends from the active cell, which the select-all corner keeps too.
				CellPosition activeCell = (Keyboard.Modifiers & ModifierKeys.Shift) != 0 || menuType == SpreadsheetMenuType.SelectAllButton ? sheet.Selection.ActiveCell : position;
				sheet.Selection.SetSelection(GetSelectionRange(sheet, menuType, activeCell, position), activeCell);
				selectingType = menuType;
				sheetArea.CaptureMouse();
			}
			e.Handled = true;
		}
		void OnSheetMouseMove(object sender, MouseEventArgs e) {
			Worksheet sheet = ActiveWorksheet;
			CellPosition position;
			int drawingIndex;
			if (sheet == null || !sheetArea.IsMouseCaptured || !IsSelectable(worksheetControl.HitTest(e.GetPosition(worksheetControl), out position, out drawingIndex)))
				return;
			CellRange range = GetSelectionRange(sheet, selectingType, sheet.Selection.ActiveCell, position);
			if (!range.TopLeft.Equals(sheet.Selection.ActiveRange.TopLeft) || !range.BottomRight.Equals(sheet.Selection.ActiveRange.BottomRight))
				sheet.Selection.SetSelection(range, sheet.Selection.ActiveCell);
		}
		void OnSheetMouseRightButtonUp(object sender, MouseButtonEventArgs e) {
			Worksheet sheet = ActiveWorksheet;
			if (sheet == null)
				return;
			EndEdit(true);
			Focus();
			CellPosition position;
			int drawingIndex;
			SpreadsheetMenuType menuType = worksheetControl.HitTest(e.GetPosition(worksheetControl), out position, out drawingIndex);
			// A drawing object, once selected, gets the drawing objects' menu.
			if (menuType == SpreadsheetMenuType.Picture || menuType == SpreadsheetMenuType.Chart) {
				sheet.Selection.SetSelectedDrawingIndexes(new int[] { drawingIndex });
				menuType = SpreadsheetMenuType.DrawingObjects;
			}
			else if (IsSelectable(menuType)) {
				// What lies outside the selection is selected first.
				CellRange range = GetSelectionRange(sheet, menuType, position, position);
				if (!sheet.Selection.ActiveRange.ContainsCell(range.TopLeft) || !sheet.Selection.ActiveRange.ContainsCell(range.BottomRight))
					sheet.Selection.SetSelection(range, position);
			}
			// The active cell of a pivot table, which its commands work on, gets the pivot table's menu.
			if (menuType == SpreadsheetMenuType.Cell && sheet.TryGetActiveTableBase() is PivotTable)
				menuType = SpreadsheetMenuType.PivotTable;
			e.Handled = control.ShowContextMenu(menuType);
		}
		static bool IsSelectable(SpreadsheetMenuType menuType) {
			return menuType == SpreadsheetMenuType.Cell || menuType == SpreadsheetMenuType.ColumnHeading || menuType == SpreadsheetMenuType.RowHeading || menuType == SpreadsheetMenuType.SelectAllButton;
		}
		// A column or row heading selects whole columns or rows, the select-all corner the whole sheet.
		static CellRange GetSelectionRange(Worksheet sheet, SpreadsheetMenuType menuType, CellPosition activeCell, CellPosition position) {
			CellRange range = new CellRange(sheet, activeCell, position);
			int lastColumn = WorksheetPaintControl.MaxColumnCount - 1;
			int lastRow = WorksheetPaintControl.MaxRowCount - 1;
			if (menuType == SpreadsheetMenuType.ColumnHeading)
				return new CellRange(sheet, new CellPosition(range.TopLeft.Column, 0), new CellPosition(range.BottomRight.Column, lastRow));
			if (menuType == SpreadsheetMenuType.RowHeading)
				return new CellRange(sheet, new CellPosition(0, range.TopLeft.Row), new CellPosition(lastColumn, range.BottomRight.Row));
			if (menuType == SpreadsheetMenuType.SelectAllButton)
				return new CellRange(sheet, new CellPosition(), new CellPosition(lastColumn, lastRow));
			return range;
		}
		#endregion
		#region Sheet tabs
		void OnSheetTabsSelectionChanged(object sender, SelectionChangedEventArgs e) {
			if (updatingTabs || sheetTabs.SelectedIndex < 0 || control == null)
				return;
			EndEdit(true);
			// The chart sheets' tabs follow the worksheets'.
			control.DocumentModel.ActivateSheet((string)sheetTabs.SelectedItem);
			Focus();
		}
		void OnSheetTabsMouseRightButtonUp(object sender, MouseButtonEventArgs e) {
			ListBoxItem item = LayoutHelper.FindParentObject<ListBoxItem>(e.OriginalSource as DependencyObject);
			if (control == null)
				return;
			// Beside the tabs, the list of the sheets to activate is offered.
			if (item == null) {
				control.ShowSheetActivationForm(new SheetActivationViewModel(control));
				return;
			}
			item.IsSelected = true;
			e.Handled = control.ShowContextMenu(SpreadsheetMenuType.SheetTab);
		}
		#endregion
	}
}
