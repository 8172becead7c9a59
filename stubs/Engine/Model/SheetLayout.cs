/* Stand-in for the engine's sheet settings that the ribbon's plain commands change: merged cells, hidden rows
   and columns, headings, print gridlines and headings, the tab colour, a table's style options, the cut range
   and the chosen border line; and the moves of cells when rows or columns are inserted or removed. */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.Export.Xl;
using DevExpress.Spreadsheet;

namespace DevExpress.SyvoRia.Model {
	public partial class Worksheet {
		public const int MaxColumnCount = 16384, MaxRowCount = 1048576;
		readonly List<CellRange> mergedCells = new List<CellRange>();
		readonly Dictionary<int, bool> hiddenRows = new Dictionary<int, bool>();
		readonly Dictionary<int, bool> hiddenColumns = new Dictionary<int, bool>();
		public List<CellRange> MergedCells { get { return mergedCells; } }
		public Dictionary<int, bool> HiddenRows { get { return hiddenRows; } }
		public Dictionary<int, bool> HiddenColumns { get { return hiddenColumns; } }
		public bool ShowHeadings { get; set; } = true;
		public bool PrintGridlines { get; set; }
		public bool PrintHeadings { get; set; }
		public Color TabColor { get; set; }
		public CellRange FindMergedCell(CellPosition position) {
			return mergedCells.Find(x => x.ContainsCell(position));
		}
		// A range of whole columns or rows stands for its cells in use: the plain model keeps no column or row
		// formats, so such a range is cut at the sheet's last used row or column.
		public CellRange GetUsedPart(CellRange range) {
			int lastColumn = range.BottomRight.Column, lastRow = range.BottomRight.Row;
			if (lastRow >= MaxRowCount - 1)
				lastRow = Math.Max(range.TopLeft.Row, cells.Values.Select(x => x.Position.Row).DefaultIfEmpty(0).Max());
			if (lastColumn >= MaxColumnCount - 1)
				lastColumn = Math.Max(range.TopLeft.Column, cells.Values.Select(x => x.Position.Column).DefaultIfEmpty(0).Max());
			return new CellRange(this, range.TopLeft, new CellPosition(lastColumn, lastRow));
		}
		public void RemoveCell(CellPosition position) {
			cells.Remove(position);
		}
		// count > 0 inserts count rows (or columns) before index; count < 0 removes -count of them from index on.
		// Only cells whose column (or row) lies from bandStart to bandEnd move; a whole band moves the sizes too.
		public void ShiftCells(bool rows, int index, int count, int bandStart, int bandEnd) {
			List<Cell> moved = new List<Cell>();
			foreach (Cell cell in cells.Values.ToList()) {
				int line = rows ? cell.Position.Row : cell.Position.Column;
				int cross = rows ? cell.Position.Column : cell.Position.Row;
				if (line < index || cross < bandStart || cross > bandEnd)
					continue;
				cells.Remove(cell.Position);
				if (count > 0 || line >= index - count)
					moved.Add(cell);
			}
			foreach (Cell cell in moved) {
				Cell target = rows ? GetCell(cell.Position.Column, cell.Position.Row + count) : GetCell(cell.Position.Column + count, cell.Position.Row);
				target.Value = cell.Value;
				CopyFormat(cell.FormatInfo, target.FormatInfo);
			}
			if (bandStart > 0 || bandEnd < int.MaxValue)
				return;
			ShiftKeys(rows ? rowHeights : columnWidths, index, count);
			ShiftKeys(rows ? hiddenRows : hiddenColumns, index, count);
		}
		static void ShiftKeys<T>(Dictionary<int, T> map, int index, int count) {
			List<KeyValuePair<int, T>> items = map.ToList();
			map.Clear();
			foreach (KeyValuePair<int, T> item in items)
				if (item.Key < index)
					map[item.Key] = item.Value;
				else if (count > 0 || item.Key >= index - count)
					map[item.Key + count] = item.Value;
		}
		public static void CopyFormat(CellFormat source, CellFormat target) {
			object[] sources = { source, source.Font, source.Fill, source.Alignment, source.Borders.Left, source.Borders.Right, source.Borders.Top, source.Borders.Bottom };
			object[] targets = { target, target.Font, target.Fill, target.Alignment, target.Borders.Left, target.Borders.Right, target.Borders.Top, target.Borders.Bottom };
			for (int i = 0; i < sources.Length; i++)
				CopyProperties(sources[i], targets[i]);
		}
		// the public settable properties of one object to another of the same type
		public static void CopyProperties(object source, object target) {
			foreach (PropertyInfo property in source.GetType().GetProperties())
				if (property.GetSetMethod() != null && property.GetIndexParameters().Length == 0)
					property.SetValue(target, property.GetValue(source, null), null);
		}
	}
	public partial class Table {
		public bool ShowHeaderRow { get; set; } = true;
		public bool ShowTotalRow { get; set; }
		public bool ShowBandedRows { get; set; } = true;
		public bool ShowBandedColumns { get; set; }
		public bool ShowFirstColumn { get; set; }
		public bool ShowLastColumn { get; set; }
	}
	public partial class DocumentModel {
		public CellRange CutRange { get; set; }
		public XlBorderLineStyle BorderLineStyle { get; set; } = XlBorderLineStyle.Thin;
		public Color BorderLineColor { get; set; }
		public void RemoveSheet(int index) {
			string oldName = ActiveSheet.Name;
			sheets.RemoveAt(index);
			if (activeSheetIndex >= index && activeSheetIndex > 0)
				activeSheetIndex--;
			if (sheets[activeSheetIndex].Hidden)
				activeSheetIndex = sheets.IndexOf(sheets.First(x => !x.Hidden));
			ActiveSheetChangedEventHandler handler = ActiveSheetChanged;
			if (handler != null)
				handler(this, new ActiveSheetChangedEventArgs(oldName, ActiveSheet.Name));
		}
		// the worksheet or chart sheet a tab names becomes active
		public void ActivateSheet(string name) {
			Chartsheet chartsheet = chartsheets.Find(x => x.Name == name);
			if (chartsheet != null)
				ActiveChartsheet = chartsheet;
			else
				ActiveSheetIndex = sheets.IndexOf(sheets[name]);
		}
		// a worksheet or chart sheet by its name, in any case
		public InternalSheetBase GetSheetByName(string name) {
			return (InternalSheetBase)sheets[name] ?? chartsheets.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
		}
		// As with a worksheet, the tab before it becomes active: the chart sheet before it, or the last visible worksheet.
		public void RemoveActiveChartsheet() {
			int index = chartsheets.IndexOf(activeChartsheet);
			chartsheets.RemoveAt(index);
			if (index > 0)
				ActiveChartsheet = chartsheets[index - 1];
			else
				ActiveSheetIndex = sheets.IndexOf(sheets.Last(x => !x.Hidden));
		}
	}
}
