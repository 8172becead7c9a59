/* Stand-in for the engine's sheets: a worksheet holds its cells, column widths, row heights, drawing
   objects, tables, conditional formatting rules, the ranges edited with a custom editor or a list of
   values, and its selection; a chartsheet is a sheet without cells. */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DevExpress.SyvoRia.Model {
	public abstract partial class InternalSheetBase {
		readonly DocumentModel workbook;
		readonly List<DrawingObject> drawingObjects = new List<DrawingObject>();
		string name;
		protected InternalSheetBase(DocumentModel workbook, string name) {
			this.workbook = workbook;
			this.name = name;
		}
		public DocumentModel Workbook { get { return workbook; } }
		public string Name {
			get { return name; }
			set { name = value; }
		}
		public List<DrawingObject> DrawingObjects { get { return drawingObjects; } }
		public SheetViewSelectionBase Selection { get { return SelectionCore; } }
		protected abstract SheetViewSelectionBase SelectionCore { get; }
	}
	public class Chartsheet : InternalSheetBase {
		readonly SheetViewSelectionBase selection;
		public Chartsheet(DocumentModel workbook, string name)
			: base(workbook, name) {
			selection = new SheetViewSelectionBase(this);
		}
		protected override SheetViewSelectionBase SelectionCore { get { return selection; } }
	}
	public partial class Worksheet : InternalSheetBase {
		public const double DefaultColumnWidthInPixels = 64;
		public const double DefaultRowHeightInPixels = 20;
		readonly Dictionary<CellPosition, Cell> cells = new Dictionary<CellPosition, Cell>();
		readonly Dictionary<int, double> columnWidths = new Dictionary<int, double>();
		readonly Dictionary<int, double> rowHeights = new Dictionary<int, double>();
		readonly List<Table> tables = new List<Table>();
		readonly List<PivotTable> pivotTables = new List<PivotTable>();
		readonly List<CustomCellInplaceEditor> customCellInplaceEditors = new List<CustomCellInplaceEditor>();
		readonly List<DataValidationList> dataValidationLists = new List<DataValidationList>();
		readonly List<IConditionalFormattingViewInfo> conditionalFormattings = new List<IConditionalFormattingViewInfo>();
		readonly SheetViewSelection selection;
		public Worksheet(DocumentModel workbook, string name)
			: base(workbook, name) {
			selection = new SheetViewSelection(this);
			DefaultColumnWidth = DefaultColumnWidthInPixels;
			DefaultRowHeight = DefaultRowHeightInPixels;
			ShowGridlines = true;
		}
		protected override SheetViewSelectionBase SelectionCore { get { return selection; } }
		public new SheetViewSelection Selection { get { return selection; } }
		public double DefaultColumnWidth { get; set; }
		public double DefaultRowHeight { get; set; }
		public bool ShowGridlines { get; set; }
		public List<Table> Tables { get { return tables; } }
		public List<PivotTable> PivotTables { get { return pivotTables; } }
		public List<CustomCellInplaceEditor> CustomCellInplaceEditors { get { return customCellInplaceEditors; } }
		public List<DataValidationList> DataValidationLists { get { return dataValidationLists; } }
		public List<IConditionalFormattingViewInfo> ConditionalFormattings { get { return conditionalFormattings; } }
		public IEnumerable<Cell> GetExistingCells() {
			return cells.Values;
		}
		public ICell TryGetCell(int column, int row) {
			Cell cell;
			return cells.TryGetValue(new CellPosition(column, row), out cell) ? cell : null;
		}
		public Cell GetCell(int column, int row) {
			CellPosition position = new CellPosition(column, row);
			Cell cell;
			if (!cells.TryGetValue(position, out cell)) {
				cell = new Cell(this, position);
				cells.Add(position, cell);
			}
			return cell;
		}
		public double GetColumnWidth(int column) {
			double width;
			if (hiddenColumns.ContainsKey(column))
				return 0;
			return columnWidths.TryGetValue(column, out width) ? width : DefaultColumnWidth;
		}
		public void SetColumnWidth(int column, double width) {
			columnWidths[column] = width;
		}
		public double GetRowHeight(int row) {
			double height;
			if (hiddenRows.ContainsKey(row))
				return 0;
			return rowHeights.TryGetValue(row, out height) ? height : DefaultRowHeight;
		}
		public void SetRowHeight(int row, double height) {
			rowHeights[row] = height;
		}
		public TableBase TryGetActiveTableBase() {
			CellPosition activeCell = selection.ActiveCell;
			foreach (PivotTable pivotTable in pivotTables)
				if (pivotTable.Range.ContainsCell(activeCell))
					return pivotTable;
			foreach (Table table in tables)
				if (table.Range.ContainsCell(activeCell))
					return table;
			return null;
		}
		internal void OnCellChanged(Cell cell) {
			Workbook.RaiseCellChanged(cell);
		}
	}
	public class WorksheetCollection : Collection<Worksheet> {
		public Worksheet this[string name] {
			get {
				foreach (Worksheet sheet in this)
					if (string.Equals(sheet.Name, name, StringComparison.OrdinalIgnoreCase))
						return sheet;
				return null;
			}
		}
		public List<string> GetSheetNames() {
			List<string> names = new List<string>();
			foreach (Worksheet sheet in this)
				names.Add(sheet.Name);
			return names;
		}
	}
	public class SheetViewSelectionBase {
		readonly InternalSheetBase sheet;
		readonly List<int> selectedDrawingIndexes = new List<int>();
		public SheetViewSelectionBase(InternalSheetBase sheet) {
			this.sheet = sheet;
		}
		public InternalSheetBase Sheet { get { return sheet; } }
		public List<int> SelectedDrawingIndexes { get { return selectedDrawingIndexes; } }
		public Chart SelectedChart {
			get {
				if (selectedDrawingIndexes.Count == 0)
					return null;
				return sheet.DrawingObjects[selectedDrawingIndexes[0]] as Chart;
			}
		}
		public void SetSelectedDrawingIndexes(IEnumerable<int> indexes) {
			selectedDrawingIndexes.Clear();
			selectedDrawingIndexes.AddRange(indexes);
			OnChanged();
		}
		protected void OnChanged() {
			sheet.Workbook.RaiseInnerSelectionChanged(sheet);
		}
	}
	public class SheetViewSelection : SheetViewSelectionBase {
		CellPosition activeCell;
		CellRange activeRange;
		public SheetViewSelection(Worksheet sheet)
			: base(sheet) {
			activeRange = new CellRange(sheet, activeCell, activeCell);
		}
		public CellPosition ActiveCell { get { return activeCell; } }
		public CellRange ActiveRange { get { return activeRange; } }
		public void SetSelection(CellRange range, CellPosition activeCell) {
			this.activeRange = range;
			this.activeCell = activeCell;
			SelectedDrawingIndexes.Clear();
			OnChanged();
		}
		public void SetSelection(CellPosition activeCell) {
			SetSelection(new CellRange((Worksheet)Sheet, activeCell, activeCell), activeCell);
		}
	}
}
