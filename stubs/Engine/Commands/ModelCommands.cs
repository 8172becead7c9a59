/* Stand-in for the engine's commands that change the model itself: one command class whose work, checked
   state, edit value and condition are looked up by its id in the tables below (clipboard, font, fill, borders,
   alignment and merging, number formats, cell and table styles, tables, rows, columns and sheets, editing,
   conditional formatting presets, drawing order, page layout and view). A bar item's value comes in the
   state's EditValue. */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Model.NumberFormatting;
using DevExpress.Utils.Commands;
using NumberFormatInfo = DevExpress.SyvoRia.Model.NumberFormatInfo;
using Id = DevExpress.SyvoRia.Commands.SpreadsheetCommandId;

namespace DevExpress.SyvoRia.Commands {
	public class ModelCommand : SpreadsheetCommand {
		#region Tables
		static readonly float[] fontSizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
		/// <summary>
		/// The accounting entries are one-section codes such as "$#,##0.00", and the three null
		/// ones fall back to the culture's currency symbol before "#,##0.00". Excel's Accounting
		/// format instead has four sections, for positive, negative, zero and text values, and
		/// aligns the currency symbol to the cell's edge.
		/// </summary>
		static readonly Dictionary<Id, string> numberFormats = new Dictionary<Id, string> {
			{ Id.FormatNumberGeneral, NumberFormat.GeneralFormatCode }, { Id.FormatNumberDecimal, "0.00" }, { Id.FormatNumberAccountingCurrency, null },
			{ Id.FormatNumberAccountingRegular, "#,##0.00" }, { Id.FormatNumberShortDate, NumberFormat.ShortDateFormatCode }, { Id.FormatNumberLongDate, NumberFormat.LongDateFormatCode },
			{ Id.FormatNumberTime, NumberFormat.TimeFormatCode }, { Id.FormatNumberPercentage, "0.00%" }, { Id.FormatNumberFraction, "# ?/?" }, { Id.FormatNumberScientific, "0.00E+00" },
			{ Id.FormatNumberText, NumberFormat.TextFormatCode }, { Id.FormatNumberPercent, "0%" }, { Id.FormatNumberAccounting, null }, { Id.FormatNumberAccountingDefault, null },
			{ Id.FormatNumberAccountingUS, "$#,##0.00" }, { Id.FormatNumberAccountingUK, "£#,##0.00" }, { Id.FormatNumberAccountingEuro, "€ #,##0.00" },
			{ Id.FormatNumberAccountingPRC, "¥#,##0.00" }, { Id.FormatNumberAccountingSwiss, "CHF #,##0.00" }
		};
		static readonly Dictionary<Id, Action<ModelCommand, ICommandUIState>> actions = new Dictionary<Id, Action<ModelCommand, ICommandUIState>> {
			// clipboard
			{ Id.CutSelection, (c, s) => c.Model.CopiedRange = c.Model.CutRange = new CellRange(c.Sheet, c.Range.TopLeft, c.Range.BottomRight) },
			{ Id.PasteSelection, (c, s) => c.Paste() },
			// font and fill
			{ Id.FormatFontName, (c, s) => { if (s.EditValue != null) c.FormatCells(f => f.Font.Name = s.EditValue.ToString()); } },
			{ Id.FormatFontSize, (c, s) => { float size; if (float.TryParse(Convert.ToString(s.EditValue, c.Model.Culture), NumberStyles.Float, c.Model.Culture, out size) && size > 0 && size <= 409) c.FormatCells(f => f.Font.Size = size); } },
			{ Id.FormatIncreaseFontSize, (c, s) => { float size = fontSizes.Where(x => x > c.ActiveFormat.Font.Size).DefaultIfEmpty(c.ActiveFormat.Font.Size).First(); c.FormatCells(f => f.Font.Size = size); } },
			{ Id.FormatDecreaseFontSize, (c, s) => { float size = fontSizes.Where(x => x < c.ActiveFormat.Font.Size).DefaultIfEmpty(c.ActiveFormat.Font.Size).Last(); c.FormatCells(f => f.Font.Size = size); } },
			{ Id.FormatFontBold, (c, s) => { bool value = !c.ActiveFormat.Font.Bold; c.FormatCells(f => f.Font.Bold = value); } },
			{ Id.FormatFontItalic, (c, s) => { bool value = !c.ActiveFormat.Font.Italic; c.FormatCells(f => f.Font.Italic = value); } },
			{ Id.FormatFontUnderline, (c, s) => { XlUnderlineType value = c.ActiveFormat.Font.Underline == XlUnderlineType.None ? XlUnderlineType.Single : XlUnderlineType.None; c.FormatCells(f => f.Font.Underline = value); } },
			{ Id.FormatFontStrikeout, (c, s) => { bool value = !c.ActiveFormat.Font.StrikeThrough; c.FormatCells(f => f.Font.StrikeThrough = value); } },
			{ Id.FormatFontColor, (c, s) => { if (s.EditValue != null) c.FormatCells(f => f.Font.Color = ToColor(s.EditValue)); } },
			{ Id.FormatFillColor, (c, s) => { if (s.EditValue != null) c.FormatCells(f => SetFill(f.Fill, ToColor(s.EditValue))); } },
			// borders
			{ Id.FormatBorderLineStyle, (c, s) => { if (s.EditValue is XlBorderLineStyle) c.Model.BorderLineStyle = (XlBorderLineStyle)s.EditValue; } },
			{ Id.FormatBorderLineColor, (c, s) => { if (s.EditValue != null) c.Model.BorderLineColor = ToColor(s.EditValue); } },
			{ Id.FormatAllBorders, (c, s) => c.SetBorders(c.Model.BorderLineStyle, c.Model.BorderLineStyle, c.Model.BorderLineStyle, c.Model.BorderLineStyle, true) },
			{ Id.FormatNoBorders, (c, s) => c.SetBorders(XlBorderLineStyle.None, XlBorderLineStyle.None, XlBorderLineStyle.None, XlBorderLineStyle.None, true) },
			{ Id.FormatOutsideBorders, (c, s) => c.SetBorders(c.Model.BorderLineStyle, c.Model.BorderLineStyle, c.Model.BorderLineStyle, c.Model.BorderLineStyle, false) },
			{ Id.FormatThickBorder, (c, s) => c.SetBorders(XlBorderLineStyle.Thick, XlBorderLineStyle.Thick, XlBorderLineStyle.Thick, XlBorderLineStyle.Thick, false) },
			{ Id.FormatLeftBorder, (c, s) => c.SetBorders(c.Model.BorderLineStyle, null, null, null, false) },
			{ Id.FormatTopBorder, (c, s) => c.SetBorders(null, c.Model.BorderLineStyle, null, null, false) },
			{ Id.FormatRightBorder, (c, s) => c.SetBorders(null, null, c.Model.BorderLineStyle, null, false) },
			{ Id.FormatBottomBorder, (c, s) => c.SetBorders(null, null, null, c.Model.BorderLineStyle, false) },
			{ Id.FormatBottomDoubleBorder, (c, s) => c.SetBorders(null, null, null, XlBorderLineStyle.Double, false) },
			{ Id.FormatBottomThickBorder, (c, s) => c.SetBorders(null, null, null, XlBorderLineStyle.Thick, false) },
			{ Id.FormatTopAndBottomBorder, (c, s) => c.SetBorders(null, c.Model.BorderLineStyle, null, c.Model.BorderLineStyle, false) },
			{ Id.FormatTopAndThickBottomBorder, (c, s) => c.SetBorders(null, c.Model.BorderLineStyle, null, XlBorderLineStyle.Thick, false) },
			{ Id.FormatTopAndDoubleBottomBorder, (c, s) => c.SetBorders(null, c.Model.BorderLineStyle, null, XlBorderLineStyle.Double, false) },
			// alignment
			{ Id.FormatAlignmentTop, (c, s) => c.FormatCells(f => f.Alignment.Vertical = XlVerticalAlignment.Top) },
			{ Id.FormatAlignmentMiddle, (c, s) => c.FormatCells(f => f.Alignment.Vertical = XlVerticalAlignment.Center) },
			{ Id.FormatAlignmentBottom, (c, s) => c.FormatCells(f => f.Alignment.Vertical = XlVerticalAlignment.Bottom) },
			{ Id.FormatAlignmentLeft, (c, s) => c.SetHorizontal(XlHorizontalAlignment.Left) },
			{ Id.FormatAlignmentCenter, (c, s) => c.SetHorizontal(XlHorizontalAlignment.Center) },
			{ Id.FormatAlignmentRight, (c, s) => c.SetHorizontal(XlHorizontalAlignment.Right) },
			{ Id.FormatWrapText, (c, s) => { bool value = !c.ActiveFormat.Alignment.WrapText; c.FormatCells(f => f.Alignment.WrapText = value); } },
			{ Id.FormatIncreaseIndent, (c, s) => c.FormatCells(f => { f.Alignment.Indent = Math.Min(15, f.Alignment.Indent + 1); if (f.Alignment.Horizontal == XlHorizontalAlignment.General) f.Alignment.Horizontal = XlHorizontalAlignment.Left; }) },
			{ Id.FormatDecreaseIndent, (c, s) => c.FormatCells(f => f.Alignment.Indent = Math.Max(0, f.Alignment.Indent - 1)) },
			{ Id.EditingMergeCells, (c, s) => c.Merge(false, false) },
			{ Id.EditingMergeAndCenterCells, (c, s) => { if (c.ActiveMerge != null) c.Unmerge(); else c.Merge(false, true); } },
			{ Id.EditingMergeCellsAcross, (c, s) => c.Merge(true, false) },
			{ Id.EditingUnmergeCells, (c, s) => c.Unmerge() },
			// number
			{ Id.FormatNumber, (c, s) => { Id id = numberFormats.Keys.FirstOrDefault(x => s.EditValue != null && Caption(x) == s.EditValue.ToString()); if (numberFormats.ContainsKey(id)) c.SetNumberFormat(c.GetNumberFormat(id)); } },
			{ Id.FormatNumberIncreaseDecimal, (c, s) => c.SetNumberFormat(ChangeDecimals(c.ActiveFormat.NumberFormatInfo.FormatCode, true)) },
			{ Id.FormatNumberDecreaseDecimal, (c, s) => c.SetNumberFormat(ChangeDecimals(c.ActiveFormat.NumberFormatInfo.FormatCode, false)) },
			// styles and tables
			{ Id.FormatCellStyle, (c, s) => { if (s.EditValue is CellStyleBase) c.FormatCells(f => ApplyStyle(f, (CellStyleBase)s.EditValue)); } },
			{ Id.FormatAsTable, (c, s) => c.FormatAsTable(s.EditValue) },
			{ Id.ModifyTableStyles, (c, s) => { if (s.EditValue is string) c.ActiveTable.StyleName = (string)s.EditValue; } },
			{ Id.ModifyPivotTableStyles, (c, s) => { if (s.EditValue is string) ((PivotTable)c.Sheet.TryGetActiveTableBase()).StyleName = (string)s.EditValue; } },
			{ Id.TableToolsToggleHeaderRow, (c, s) => c.ActiveTable.ShowHeaderRow = !c.ActiveTable.ShowHeaderRow },
			{ Id.TableToolsToggleTotalRow, (c, s) => c.ActiveTable.ShowTotalRow = !c.ActiveTable.ShowTotalRow },
			{ Id.TableToolsToggleBandedRows, (c, s) => c.ActiveTable.ShowBandedRows = !c.ActiveTable.ShowBandedRows },
			{ Id.TableToolsToggleBandedColumns, (c, s) => c.ActiveTable.ShowBandedColumns = !c.ActiveTable.ShowBandedColumns },
			{ Id.TableToolsToggleFirstColumn, (c, s) => c.ActiveTable.ShowFirstColumn = !c.ActiveTable.ShowFirstColumn },
			{ Id.TableToolsToggleLastColumn, (c, s) => c.ActiveTable.ShowLastColumn = !c.ActiveTable.ShowLastColumn },
			{ Id.TableToolsConvertToRange, (c, s) => c.Sheet.Tables.Remove(c.ActiveTable) },
			{ Id.InsertTableRowsAbove, (c, s) => c.ChangeTable(true, true, true) },
			{ Id.InsertTableRowBelow, (c, s) => c.ChangeTable(true, true, false) },
			{ Id.InsertTableColumnsToTheLeft, (c, s) => c.ChangeTable(false, true, true) },
			{ Id.InsertTableColumnToTheRight, (c, s) => c.ChangeTable(false, true, false) },
			{ Id.RemoveTableRows, (c, s) => c.ChangeTable(true, false, true) },
			{ Id.RemoveTableColumns, (c, s) => c.ChangeTable(false, false, true) },
			// cells
			{ Id.InsertSheetRows, (c, s) => c.Sheet.ShiftCells(true, c.Range.TopLeft.Row, c.RowCount, 0, int.MaxValue) },
			{ Id.InsertSheetColumns, (c, s) => c.Sheet.ShiftCells(false, c.Range.TopLeft.Column, c.ColumnCount, 0, int.MaxValue) },
			{ Id.RemoveSheetRows, (c, s) => c.Sheet.ShiftCells(true, c.Range.TopLeft.Row, -c.RowCount, 0, int.MaxValue) },
			{ Id.RemoveSheetColumns, (c, s) => c.Sheet.ShiftCells(false, c.Range.TopLeft.Column, -c.ColumnCount, 0, int.MaxValue) },
			{ Id.RemoveSheet, (c, s) => { if (c.Model.ActiveChartsheet != null) c.Model.RemoveActiveChartsheet(); else c.Model.RemoveSheet(c.Model.ActiveSheetIndex); } },
			{ Id.HideRows, (c, s) => c.ForEachLine(true, i => c.Sheet.HiddenRows[i] = true) },
			{ Id.HideColumns, (c, s) => c.ForEachLine(false, i => c.Sheet.HiddenColumns[i] = true) },
			{ Id.UnhideRows, (c, s) => c.ForEachLine(true, i => c.Sheet.HiddenRows.Remove(i)) },
			{ Id.UnhideColumns, (c, s) => c.ForEachLine(false, i => c.Sheet.HiddenColumns.Remove(i)) },
			{ Id.FormatAutoFitRowHeight, (c, s) => c.ForEachLine(true, i => c.Sheet.SetRowHeight(i, c.LineCells(true, i).Select(x => (double)x.FormatInfo.Font.GetFontInfo().Font.GetHeight(DocumentModel.Dpi) + 4).DefaultIfEmpty(c.Sheet.DefaultRowHeight).Max()), true) },
			{ Id.FormatAutoFitColumnWidth, (c, s) => c.ForEachLine(false, i => c.Sheet.SetColumnWidth(i, c.LineCells(false, i).Select(x => (double)TextRenderer.MeasureText(x.Text, x.FormatInfo.Font.GetFontInfo().Font).Width + 6).DefaultIfEmpty(c.Sheet.DefaultColumnWidth).Max()), true) },
			{ Id.FormatTabColor, (c, s) => { if (s.EditValue != null) c.Sheet.TabColor = ToColor(s.EditValue); } },
			{ Id.FormatCellLocked, (c, s) => { bool value = !c.ActiveFormat.Locked; c.FormatCells(f => f.Locked = value); } },
			// editing
			{ Id.EditingFillDown, (c, s) => c.Fill(true, true) },
			{ Id.EditingFillUp, (c, s) => c.Fill(true, false) },
			{ Id.EditingFillRight, (c, s) => c.Fill(false, true) },
			{ Id.EditingFillLeft, (c, s) => c.Fill(false, false) },
			{ Id.FormatClearAll, (c, s) => { c.ForEachPosition(p => c.Sheet.RemoveCell(p)); c.ClearHyperlinks(); } },
			{ Id.FormatClearContents, (c, s) => c.ForEachExistingCell(x => x.Value = VariantValue.Empty) },
			{ Id.FormatClearFormats, (c, s) => c.ForEachExistingCell(x => Worksheet.CopyFormat(new CellFormat(), x.FormatInfo)) },
			{ Id.FormatClearHyperlinks, (c, s) => c.ClearHyperlinks() },
			{ Id.FormatRemoveHyperlinks, (c, s) => { c.ClearHyperlinks(); c.ForEachExistingCell(x => Worksheet.CopyFormat(new CellFormat(), x.FormatInfo)); } },
			{ Id.FunctionsInsertSum, (c, s) => c.AutoSum(x => x.Sum()) },
			{ Id.FunctionsInsertAverage, (c, s) => c.AutoSum(x => x.Average()) },
			{ Id.FunctionsInsertCountNumbers, (c, s) => c.AutoSum(x => x.Count) },
			{ Id.FunctionsInsertMax, (c, s) => c.AutoSum(x => x.Max()) },
			{ Id.FunctionsInsertMin, (c, s) => c.AutoSum(x => x.Min()) },
			// conditional formatting
			{ Id.ConditionalFormattingRemove, (c, s) => c.Sheet.ConditionalFormattings.RemoveAll(x => c.Covers(x.Reference)) },
			{ Id.ConditionalFormattingRemoveFromSheet, (c, s) => c.Sheet.ConditionalFormattings.Clear() },
			// drawing objects
			{ Id.ArrangeBringForward, (c, s) => c.Arrange(1) },
			{ Id.ArrangeBringToFront, (c, s) => c.Arrange(int.MaxValue) },
			{ Id.ArrangeSendBackward, (c, s) => c.Arrange(-1) },
			{ Id.ArrangeSendToBack, (c, s) => c.Arrange(int.MinValue) },
			// page layout and view
			{ Id.PageSetupSetPrintArea, (c, s) => c.Sheet.PrintSetup.PrintArea = c.Range.ToString(true, false) },
			{ Id.PageSetupAddPrintArea, (c, s) => c.Sheet.PrintSetup.PrintArea = string.IsNullOrEmpty(c.Sheet.PrintSetup.PrintArea) ? c.Range.ToString(true, false) : c.Sheet.PrintSetup.PrintArea + "," + c.Range.ToString(true, false) },
			{ Id.PageSetupClearPrintArea, (c, s) => c.Sheet.PrintSetup.PrintArea = null },
			{ Id.PageSetupPrintGridlines, (c, s) => c.Sheet.PrintGridlines = !c.Sheet.PrintGridlines },
			{ Id.PageSetupPrintHeadings, (c, s) => c.Sheet.PrintHeadings = !c.Sheet.PrintHeadings },
			{ Id.ViewShowGridlines, (c, s) => c.Sheet.ShowGridlines = !c.Sheet.ShowGridlines },
			{ Id.ViewShowHeadings, (c, s) => c.Sheet.ShowHeadings = !c.Sheet.ShowHeadings },
			{ Id.ViewZoomIn, (c, s) => c.Sheet.ZoomScale = Math.Min(400, c.Sheet.ZoomScale + 10) },
			{ Id.ViewZoomOut, (c, s) => c.Sheet.ZoomScale = Math.Max(10, c.Sheet.ZoomScale - 10) },
			{ Id.ViewZoom100Percent, (c, s) => c.Sheet.ZoomScale = 100 },
		};
		// a bool is the command's checked state, anything else its edit value
		static readonly Dictionary<Id, Func<ModelCommand, object>> states = new Dictionary<Id, Func<ModelCommand, object>> {
			{ Id.FormatFontName, c => c.ActiveFormat.Font.Name },
			{ Id.FormatFontSize, c => (double)c.ActiveFormat.Font.Size },
			{ Id.FormatFontBold, c => c.ActiveFormat.Font.Bold },
			{ Id.FormatFontItalic, c => c.ActiveFormat.Font.Italic },
			{ Id.FormatFontUnderline, c => c.ActiveFormat.Font.Underline != XlUnderlineType.None },
			{ Id.FormatFontStrikeout, c => c.ActiveFormat.Font.StrikeThrough },
			{ Id.FormatAlignmentTop, c => c.ActiveFormat.Alignment.Vertical == XlVerticalAlignment.Top },
			{ Id.FormatAlignmentMiddle, c => c.ActiveFormat.Alignment.Vertical == XlVerticalAlignment.Center },
			{ Id.FormatAlignmentBottom, c => c.ActiveFormat.Alignment.Vertical == XlVerticalAlignment.Bottom },
			{ Id.FormatAlignmentLeft, c => c.ActiveFormat.Alignment.Horizontal == XlHorizontalAlignment.Left },
			{ Id.FormatAlignmentCenter, c => c.ActiveFormat.Alignment.Horizontal == XlHorizontalAlignment.Center },
			{ Id.FormatAlignmentRight, c => c.ActiveFormat.Alignment.Horizontal == XlHorizontalAlignment.Right },
			{ Id.FormatWrapText, c => c.ActiveFormat.Alignment.WrapText },
			{ Id.EditingMergeCells, c => c.ActiveMerge != null },
			{ Id.EditingMergeAndCenterCells, c => c.ActiveMerge != null },
			{ Id.FormatNumber, c => { string code = c.ActiveFormat.NumberFormatInfo.FormatCode; Id id = numberFormats.Keys.FirstOrDefault(x => c.GetNumberFormat(x) == code); return numberFormats.ContainsKey(id) ? Caption(id) : code; } },
			{ Id.FormatCellLocked, c => c.ActiveFormat.Locked },
			{ Id.TableToolsToggleHeaderRow, c => c.ActiveTable.ShowHeaderRow },
			{ Id.TableToolsToggleTotalRow, c => c.ActiveTable.ShowTotalRow },
			{ Id.TableToolsToggleBandedRows, c => c.ActiveTable.ShowBandedRows },
			{ Id.TableToolsToggleBandedColumns, c => c.ActiveTable.ShowBandedColumns },
			{ Id.TableToolsToggleFirstColumn, c => c.ActiveTable.ShowFirstColumn },
			{ Id.TableToolsToggleLastColumn, c => c.ActiveTable.ShowLastColumn },
			{ Id.PageSetupPrintGridlines, c => c.Sheet.PrintGridlines },
			{ Id.PageSetupPrintHeadings, c => c.Sheet.PrintHeadings },
			{ Id.ViewShowGridlines, c => c.Sheet.ShowGridlines },
			{ Id.ViewShowHeadings, c => c.Sheet.ShowHeadings },
			{ Id.FormatAsTable, c => { TableBase table = c.Sheet.TryGetActiveTableBase(); return table != null ? table.StyleName ?? string.Empty : null; } },
			{ Id.ModifyTableStyles, c => c.ActiveTable.StyleName },
			{ Id.ModifyPivotTableStyles, c => ((PivotTable)c.Sheet.TryGetActiveTableBase()).StyleName },
			{ Id.FormatCellStyle, c => null }, // cells keep no style: a style picked again is applied again
		};
		// the commands that need a table, a pivot table, a drawing object, another visible sheet or rows (columns) left unselected to insert
		static readonly Dictionary<Id, Func<ModelCommand, bool>> conditions = new Dictionary<Id, Func<ModelCommand, bool>> {
			{ Id.ModifyPivotTableStyles, c => c.Sheet.TryGetActiveTableBase() is PivotTable },
			{ Id.RemoveSheet, c => c.Model.ActiveChartsheet != null || c.Model.Sheets.Count(x => !x.Hidden) > 1 },
			{ Id.InsertSheetRows, c => c.RowCount < Worksheet.MaxRowCount },
			{ Id.InsertSheetColumns, c => c.ColumnCount < Worksheet.MaxColumnCount },
		};
		static ModelCommand() {
			foreach (KeyValuePair<Id, string> format in numberFormats)
				if (!actions.ContainsKey(format.Key))
					actions.Add(format.Key, (c, s) => c.SetNumberFormat(c.GetNumberFormat(format.Key)));
			foreach (Id id in new[] { Id.TableToolsToggleHeaderRow, Id.TableToolsToggleTotalRow, Id.TableToolsToggleBandedRows, Id.TableToolsToggleBandedColumns, Id.TableToolsToggleFirstColumn, Id.TableToolsToggleLastColumn,
				Id.TableToolsConvertToRange, Id.ModifyTableStyles, Id.InsertTableRowsAbove, Id.InsertTableRowBelow, Id.InsertTableColumnsToTheLeft, Id.InsertTableColumnToTheRight, Id.RemoveTableRows, Id.RemoveTableColumns })
				conditions[id] = c => c.ActiveTable != null;
			foreach (Id id in new[] { Id.ArrangeBringForward, Id.ArrangeBringToFront, Id.ArrangeSendBackward, Id.ArrangeSendToBack })
				conditions[id] = c => c.Sheet.Selection.SelectedDrawingIndexes.Count > 0;
			AddDataBars();
			AddColorScales();
			AddIconSets();
		}
		public static bool Handles(Id id) {
			return actions.ContainsKey(id);
		}
		#endregion
		public ModelCommand(ISpreadsheetControl control, Id id)
			: base(control, id) {
		}
		DocumentModel Model { get { return Control.InnerControl.DocumentModel; } }
		Worksheet Sheet { get { return Model.ActiveSheet; } }
		CellRange Range { get { return Sheet.Selection.ActiveRange; } }
		int RowCount { get { return Range.BottomRight.Row - Range.TopLeft.Row + 1; } }
		int ColumnCount { get { return Range.BottomRight.Column - Range.TopLeft.Column + 1; } }
		Table ActiveTable { get { return Sheet.TryGetActiveTableBase() as Table; } }
		CellRange ActiveMerge { get { return Sheet.FindMergedCell(Sheet.Selection.ActiveCell); } }
		CellFormat ActiveFormat {
			get {
				ICell cell = Sheet.TryGetCell(Sheet.Selection.ActiveCell.Column, Sheet.Selection.ActiveCell.Row);
				return cell != null ? cell.FormatInfo : new CellFormat();
			}
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			// a chart sheet shown has no cells: the worksheet behind it is left alone, and only Delete Sheet works on it
			state.Enabled = state.Enabled && (Model.ActiveChartsheet == null || Id == Id.RemoveSheet);
			if (!state.Enabled)
				return;
			Func<ModelCommand, bool> condition;
			if (conditions.TryGetValue(Id, out condition))
				state.Enabled = condition(this);
			Func<ModelCommand, object> getState;
			if (!state.Enabled || !states.TryGetValue(Id, out getState))
				return;
			object value = getState(this);
			if (value is bool)
				state.Checked = (bool)value;
			else
				state.EditValue = value;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Action<ModelCommand, ICommandUIState> action;
			if (actions.TryGetValue(Id, out action))
				action(this, state);
		}
		#region Cells
		void ForEachPosition(Action<CellPosition> action) {
			CellRange range = Sheet.GetUsedPart(Range);
			for (int row = range.TopLeft.Row; row <= range.BottomRight.Row; row++)
				for (int column = range.TopLeft.Column; column <= range.BottomRight.Column; column++)
					action(new CellPosition(column, row));
		}
		void ForEachExistingCell(Action<Cell> action) {
			ForEachPosition(p => { Cell cell = (Cell)Sheet.TryGetCell(p.Column, p.Row); if (cell != null) action(cell); });
		}
		void FormatCells(Action<CellFormat> action) {
			ForEachPosition(p => action(Sheet.GetCell(p.Column, p.Row).FormatInfo));
		}
		// used: the lines of whole columns (or rows) up to the sheet's last used one
		void ForEachLine(bool rows, Action<int> action, bool used = false) {
			CellRange range = used ? Sheet.GetUsedPart(Range) : Range;
			for (int i = rows ? range.TopLeft.Row : range.TopLeft.Column; i <= (rows ? range.BottomRight.Row : range.BottomRight.Column); i++)
				action(i);
		}
		IEnumerable<Cell> LineCells(bool row, int index) {
			return Sheet.GetExistingCells().Where(x => (row ? x.Position.Row : x.Position.Column) == index && !string.IsNullOrEmpty(x.Text));
		}
		bool Covers(string reference) {
			CellRangeBase range = CellRangeBase.TryParse(reference, Model.DataContext);
			for (int i = 0; range != null && i < range.AreaCount; i++)
				if (Intersects(range.GetAreaByIndex(i), Range))
					return true;
			return false;
		}
		static bool Intersects(CellRange a, CellRange b) {
			return a.TopLeft.Column <= b.BottomRight.Column && a.BottomRight.Column >= b.TopLeft.Column && a.TopLeft.Row <= b.BottomRight.Row && a.BottomRight.Row >= b.TopLeft.Row;
		}
		void CopyCell(CellPosition source, CellPosition target) {
			ICell cell = Sheet.TryGetCell(source.Column, source.Row);
			if (cell == null) {
				Sheet.RemoveCell(target);
				return;
			}
			Cell copy = Sheet.GetCell(target.Column, target.Row);
			copy.Value = cell.Value;
			Worksheet.CopyFormat(cell.FormatInfo, copy.FormatInfo);
		}
		// Copy or Cut took a range: paste special pastes all of it, and a cut range is then cleared; else the clipboard's text
		void Paste() {
			CellRange source = Model.CopiedRange;
			if (source == null) {
				PasteSpecialViewModel text = new PasteSpecialViewModel(Control);
				text.SelectedIndex = Math.Max(text.Formats.IndexOf(DataFormats.UnicodeText), text.Formats.IndexOf(DataFormats.Text));
				if (text.SelectedIndex >= 0)
					text.ApplyChanges();
				return;
			}
			new PasteSpecialLocalViewModel(Control).ApplyChanges();
			if (source != Model.CutRange)
				return;
			CellPosition start = Sheet.Selection.ActiveCell;
			CellRange target = new CellRange(Sheet, start, new CellPosition(start.Column + source.BottomRight.Column - source.TopLeft.Column, start.Row + source.BottomRight.Row - source.TopLeft.Row));
			CellRange used = source.Worksheet.GetUsedPart(source);
			for (int row = used.TopLeft.Row; row <= used.BottomRight.Row; row++)
				for (int column = used.TopLeft.Column; column <= used.BottomRight.Column; column++)
					if (source.Worksheet != Sheet || !target.ContainsCell(new CellPosition(column, row)))
						source.Worksheet.RemoveCell(new CellPosition(column, row));
			Model.CopiedRange = Model.CutRange = null;
		}
		void Fill(bool down, bool forward) {
			CellRange range = Range;
			ForEachPosition(p => {
				CellPosition source = down ? new CellPosition(p.Column, forward ? range.TopLeft.Row : range.BottomRight.Row) : new CellPosition(forward ? range.TopLeft.Column : range.BottomRight.Column, p.Row);
				if (!source.Equals(p))
					CopyCell(source, p);
			});
		}
		void ClearHyperlinks() {
			Sheet.Hyperlinks.RemoveAll(x => Intersects(x.Range, Range));
		}
		// the function of the numbers above a single cell, written in it; of each column's numbers, written below
		// them; of a single row's numbers, written beside them
		void AutoSum(Func<List<double>, double> function) {
			CellRange range = Sheet.GetUsedPart(Range);
			List<Tuple<CellPosition, List<double>>> sums = new List<Tuple<CellPosition, List<double>>>();
			if (range.TopLeft.Equals(range.BottomRight)) {
				List<double> numbers = new List<double>();
				for (int row = range.TopLeft.Row - 1; row >= 0 && Number(range.TopLeft.Column, row) != null; row--)
					numbers.Add(Number(range.TopLeft.Column, row).Value);
				sums.Add(Tuple.Create(range.TopLeft, numbers));
			}
			else if (RowCount == 1)
				sums.Add(Tuple.Create(new CellPosition(range.BottomRight.Column + 1, range.TopLeft.Row), Numbers(range)));
			else
				ForEachLine(false, column => sums.Add(Tuple.Create(new CellPosition(column, range.BottomRight.Row + 1), Numbers(new CellRange(Sheet, new CellPosition(column, range.TopLeft.Row), new CellPosition(column, range.BottomRight.Row))))), true);
			foreach (Tuple<CellPosition, List<double>> sum in sums)
				if (sum.Item2.Count > 0)
					Sheet.GetCell(sum.Item1.Column, sum.Item1.Row).Value = new VariantValue(function(sum.Item2));
		}
		double? Number(int column, int row) {
			ICell cell = Sheet.TryGetCell(column, row);
			return cell != null && cell.Value.Type == VariantValueType.Numeric ? cell.Value.NumericValue : (double?)null;
		}
		List<double> Numbers(CellRange range) {
			List<double> numbers = new List<double>();
			range = Sheet.GetUsedPart(range);
			for (int row = range.TopLeft.Row; row <= range.BottomRight.Row; row++)
				for (int column = range.TopLeft.Column; column <= range.BottomRight.Column; column++)
					if (Number(column, row) != null)
						numbers.Add(Number(column, row).Value);
			return numbers;
		}
		#endregion
		#region Format
		static Color ToColor(object value) {
			if (value is Color)
				return (Color)value;
			string text = value.ToString();
			if (!text.StartsWith("#"))
				return Color.FromName(text);
			uint argb = Convert.ToUInt32(text.Substring(1), 16);
			return Color.FromArgb(unchecked((int)(text.Length == 7 ? argb | 0xFF000000 : argb)));
		}
		static void SetFill(CellFill fill, Color color) {
			fill.GradientFill = null;
			fill.PatternType = color.IsEmpty || color.A == 0 ? XlPatternType.None : XlPatternType.Solid;
			fill.ForeColor = color;
		}
		void SetHorizontal(XlHorizontalAlignment value) {
			if (ActiveFormat.Alignment.Horizontal == value)
				value = XlHorizontalAlignment.General;
			FormatCells(f => f.Alignment.Horizontal = value);
		}
		// the range's left, top, right and bottom edges get their styles (null leaves an edge); inner lines
		// too, with the left and top styles
		void SetBorders(XlBorderLineStyle? left, XlBorderLineStyle? top, XlBorderLineStyle? right, XlBorderLineStyle? bottom, bool inner) {
			CellRange range = Range;
			Color color = Model.BorderLineColor;
			ForEachPosition(p => {
				CellBorders borders = Sheet.GetCell(p.Column, p.Row).FormatInfo.Borders;
				SetBorder(borders.Left, p.Column == range.TopLeft.Column || inner ? left : null, color);
				SetBorder(borders.Top, p.Row == range.TopLeft.Row || inner ? top : null, color);
				SetBorder(borders.Right, p.Column == range.BottomRight.Column || inner ? right : null, color);
				SetBorder(borders.Bottom, p.Row == range.BottomRight.Row || inner ? bottom : null, color);
			});
		}
		static void SetBorder(BorderLine line, XlBorderLineStyle? style, Color color) {
			if (style == null)
				return;
			line.LineStyle = style.Value;
			line.Color = color;
		}
		void Merge(bool across, bool center) {
			Unmerge();
			CellRange range = Range;
			int lastRow = across ? Sheet.GetUsedPart(range).BottomRight.Row : range.TopLeft.Row;
			for (int row = range.TopLeft.Row; row <= lastRow; row++) {
				CellRange area = across ? new CellRange(Sheet, new CellPosition(range.TopLeft.Column, row), new CellPosition(range.BottomRight.Column, row)) : range;
				if (area.TopLeft.Equals(area.BottomRight))
					continue;
				Sheet.MergedCells.Add(area);
				ForEachExistingCell(cell => { if (area.ContainsCell(cell.Position) && !cell.Position.Equals(area.TopLeft)) cell.Value = VariantValue.Empty; });
				if (center)
					Sheet.GetCell(area.TopLeft.Column, area.TopLeft.Row).FormatInfo.Alignment.Horizontal = XlHorizontalAlignment.Center;
			}
		}
		void Unmerge() {
			Sheet.MergedCells.RemoveAll(x => Intersects(x, Range));
		}
		static string Caption(Id id) {
			return new SpreadsheetCommand(null, id).MenuCaption;
		}
		string GetNumberFormat(Id id) {
			return numberFormats[id] ?? Model.Culture.NumberFormat.CurrencySymbol + "#,##0.00";
		}
		void SetNumberFormat(string code) {
			FormatCells(f => f.NumberFormatInfo = new NumberFormatInfo(code));
		}
		// one decimal place more or less in each section: General counts as no decimals
		static string ChangeDecimals(string code, bool increase) {
			if (code.Contains(";"))
				return string.Join(";", code.Split(';').Select(x => ChangeDecimals(x, increase)));
			if (code == NumberFormat.GeneralFormatCode)
				code = "0";
			int point = code.IndexOf('.');
			if (increase)
				return point >= 0 ? code.Insert(point + 1, "0") : code.LastIndexOf('0') >= 0 ? code.Insert(code.LastIndexOf('0') + 1, ".0") : code;
			if (point < 0)
				return code;
			return point + 2 < code.Length && code[point + 2] == '0' ? code.Remove(point + 1, 1) : code.Remove(point, Math.Min(2, code.Length - point));
		}
		static void ApplyStyle(CellFormat format, CellStyleBase style) {
			if (style.NumberFormatCode != null)
				format.NumberFormatInfo = new NumberFormatInfo(style.NumberFormatCode);
			if (style.ApplyFont)
				Worksheet.CopyProperties(style.Font, format.Font);
			if (style.ApplyFill)
				Worksheet.CopyProperties(style.Fill, format.Fill);
			if (style.ApplyAlignment)
				Worksheet.CopyProperties(style.Alignment, format.Alignment);
		}
		#endregion
		#region Tables and drawing objects
		// a gallery's style name restyles the active table or pivot table; its view model makes a table of its range
		void FormatAsTable(object value) {
			FormatAsTableViewModel viewModel = value as FormatAsTableViewModel;
			TableBase active = Sheet.TryGetActiveTableBase();
			if (value is string && active != null)
				active.StyleName = (string)value;
			if (viewModel == null)
				return;
			InsertTableViewModel insert = new InsertTableViewModel(Control) { Reference = viewModel.Reference };
			if (!insert.Validate())
				return;
			insert.ApplyChanges();
			Table table = Sheet.Tables[Sheet.Tables.Count - 1];
			table.StyleName = viewModel.Style;
			table.ShowHeaderRow = viewModel.HasHeaders;
		}
		// inserts as many table rows (or columns) as are selected above or below (left or right of) the selection,
		// or removes the selected ones; the cells of the table's columns (or rows) move
		void ChangeTable(bool rows, bool insert, bool before) {
			Table table = ActiveTable;
			CellRange range = table.Range;
			int count = rows ? RowCount : ColumnCount;
			int index = rows ? (before ? Range.TopLeft.Row : Range.BottomRight.Row + 1) : (before ? Range.TopLeft.Column : Range.BottomRight.Column + 1);
			int end = rows ? range.BottomRight.Row : range.BottomRight.Column;
			if (!insert)
				count = -Math.Min(count, end - index + 1);
			Sheet.ShiftCells(rows, index, count, rows ? range.TopLeft.Column : range.TopLeft.Row, rows ? range.BottomRight.Column : range.BottomRight.Row);
			if (end + count < (rows ? range.TopLeft.Row : range.TopLeft.Column))
				Sheet.Tables.Remove(table);
			else
				table.Range = new CellRange(Sheet, range.TopLeft, rows ? new CellPosition(range.BottomRight.Column, end + count) : new CellPosition(end + count, range.BottomRight.Row));
		}
		// moves the selected drawing object by offset places in the drawing order, the last drawn on top
		void Arrange(int offset) {
			List<DrawingObject> drawings = Sheet.DrawingObjects;
			int index = Sheet.Selection.SelectedDrawingIndexes[0];
			DrawingObject drawing = drawings[index];
			drawings.RemoveAt(index);
			index = (int)Math.Max(0, Math.Min(drawings.Count, (long)index + offset));
			drawings.Insert(index, drawing);
			Sheet.Selection.SetSelectedDrawingIndexes(new[] { index });
		}
		#endregion
		#region Conditional formatting presets
		static readonly Dictionary<string, Color> colors = new Dictionary<string, Color> {
			{ "Blue", Color.FromArgb(99, 142, 198) }, { "Green", Color.FromArgb(99, 190, 123) }, { "LightBlue", Color.FromArgb(0, 138, 239) }, { "Orange", Color.FromArgb(255, 182, 40) },
			{ "Purple", Color.FromArgb(214, 0, 123) }, { "Red", Color.FromArgb(248, 105, 107) }, { "White", Color.FromArgb(252, 252, 255) }, { "Yellow", Color.FromArgb(255, 235, 132) }
		};
		static void AddPreset(string prefix, string name, Func<string, ConditionalFormattingViewInfoBase> createRule) {
			Id id = (Id)typeof(Id).GetField("ConditionalFormatting" + prefix + name).GetValue(null);
			actions.Add(id, (c, s) => ConditionalFormattingHelper.AddRule(c.Control, createRule(name)));
		}
		static void AddDataBars() {
			foreach (string color in new[] { "Blue", "Green", "LightBlue", "Orange", "Purple", "Red" }) {
				AddPreset("DataBarGradient", color, name => CreateDataBar(colors[name], true));
				AddPreset("DataBarSolid", color, name => CreateDataBar(colors[name], false));
			}
		}
		static ConditionalFormattingViewInfoBase CreateDataBar(Color color, bool gradient) {
			DataBarConditionalFormattingViewInfo rule = new DataBarConditionalFormattingViewInfo() { GradientFill = gradient, FillColor = color, BorderColor = gradient ? color : Color.Empty,
				NegativeValueFillColor = color, NegativeValueBorderColor = gradient ? color : Color.Empty, AxisColor = Color.Black };
			rule.LowBound.ValueType = ConditionalFormattingValueObjectType.AutoMin;
			rule.HighBound.ValueType = ConditionalFormattingValueObjectType.AutoMax;
			return rule;
		}
		// a colour scale's name lists its colours from the highest value down
		static void AddColorScales() {
			foreach (string name in new[] { "BlueWhiteRed", "GreenWhite", "GreenWhiteRed", "GreenYellow", "GreenYellowRed", "RedWhite", "RedWhiteBlue", "RedWhiteGreen", "RedYellowGreen", "WhiteGreen", "WhiteRed", "YellowGreen" })
				AddPreset("ColorScale", name, CreateColorScale);
		}
		static ConditionalFormattingViewInfoBase CreateColorScale(string name) {
			List<Color> points = colors.Keys.Where(x => name.Contains(x) && x != "LightBlue").OrderBy(x => name.IndexOf(x)).Select(x => colors[x]).ToList();
			ColorScaleConditionalFormattingViewInfo rule = new ColorScaleConditionalFormattingViewInfo() { HighPointColor = points[0], LowPointColor = points[points.Count - 1] };
			rule.LowPoint.ValueType = ConditionalFormattingValueObjectType.Min;
			rule.HighPoint.ValueType = ConditionalFormattingValueObjectType.Max;
			rule.LowPoint.IsValid = rule.HighPoint.IsValid = true;
			if (points.Count == 3) {
				rule.MiddlePointColor = points[1];
				rule.MiddlePoint.ValueType = ConditionalFormattingValueObjectType.Percentile;
				rule.MiddlePoint.Value = "50";
				rule.MiddlePoint.IsValid = true;
			}
			return rule;
		}
		static void AddIconSets() {
			Dictionary<string, IconSetType> sets = new Dictionary<string, IconSetType> {
				{ "Arrows3Colored", IconSetType.Arrows3 }, { "Arrows3Grayed", IconSetType.ArrowsGray3 }, { "Arrows4Colored", IconSetType.Arrows4 }, { "Arrows4Grayed", IconSetType.ArrowsGray4 },
				{ "Arrows5Colored", IconSetType.Arrows5 }, { "Arrows5Grayed", IconSetType.ArrowsGray5 }, { "Boxes5", IconSetType.Boxes5 }, { "Flags3", IconSetType.Flags3 },
				{ "Quarters5", IconSetType.Quarters5 }, { "Ratings4", IconSetType.Rating4 }, { "Ratings5", IconSetType.Rating5 }, { "RedToBlack", IconSetType.RedToBlack4 },
				{ "Signs3", IconSetType.Signs3 }, { "Stars3", IconSetType.Stars3 }, { "Symbols3", IconSetType.Symbols23 }, { "Symbols3Circled", IconSetType.Symbols3 },
				{ "TrafficLights3", IconSetType.TrafficLights13 }, { "TrafficLights3Rimmed", IconSetType.TrafficLights23 }, { "TrafficLights4", IconSetType.TrafficLights4 }, { "Triangles3", IconSetType.Triangles3 }
			};
			foreach (string name in sets.Keys)
				AddPreset("IconSet", name, x => CreateIconSet(sets[x]));
		}
		// the icons share the values evenly by percent, the lowest icon first
		static ConditionalFormattingViewInfoBase CreateIconSet(IconSetType set) {
			// For three icons the thresholds come out as 0, 33 and 66 (200 / 3 rounded down).
			// Excel's default three-icon rule uses 0, 33 and 67 percent. Its four-icon defaults
			// (0, 25, 50, 75) and five-icon defaults (0, 20, 40, 60, 80) match what this gives.
			int count = set.ToString()[set.ToString().Length - 1] - '0';
			return new IconSetConditionalFormattingViewInfo(Enumerable.Range(0, count).Select(i =>
				new CustomIconViewInfo(set, i) { ValueType = ConditionalFormattingValueObjectType.Percent, Value = (i * 100 / count).ToString(CultureInfo.InvariantCulture) }));
		}
		#endregion
	}
}
