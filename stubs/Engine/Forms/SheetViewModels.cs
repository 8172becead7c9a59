/* Stand-in for the engine's view models of the sheet, row, column and view dialogs, of paste special and
   of the table dialog: each holds what its view shows and applies it to the active sheet or the workbook. */
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Forms {
	#region Row and column sizes
	public class ColumnWidthViewModel : FormViewModel {
		double value;
		public ColumnWidthViewModel(ISpreadsheetControl control)
			: base(control) {
			value = ActiveSheet.GetColumnWidth(ActiveRange.TopLeft.Column);
		}
		public double Value { get { return value; } set { SetProperty(ref this.value, value, "Value"); } }
		public override bool Validate() {
			return value >= 0 || ShowError("The column width must be zero or more.");
		}
		public override void ApplyChanges() {
			for (int column = ActiveRange.TopLeft.Column; column <= ActiveRange.BottomRight.Column; column++)
				ActiveSheet.SetColumnWidth(column, value);
		}
	}
	public class RowHeightViewModel : FormViewModel {
		double value;
		public RowHeightViewModel(ISpreadsheetControl control)
			: base(control) {
			value = ActiveSheet.GetRowHeight(ActiveRange.TopLeft.Row);
		}
		public double Value { get { return value; } set { SetProperty(ref this.value, value, "Value"); } }
		public override bool Validate() {
			return value >= 0 || ShowError("The row height must be zero or more.");
		}
		public override void ApplyChanges() {
			for (int row = ActiveRange.TopLeft.Row; row <= ActiveRange.BottomRight.Row; row++)
				ActiveSheet.SetRowHeight(row, value);
		}
	}
	public class DefaultColumnWidthViewModel : FormViewModel {
		double value;
		public DefaultColumnWidthViewModel(ISpreadsheetControl control)
			: base(control) {
			value = ActiveSheet.DefaultColumnWidth;
		}
		public double Value { get { return value; } set { SetProperty(ref this.value, value, "Value"); } }
		public override bool Validate() {
			return value >= 0 || ShowError("The standard column width must be zero or more.");
		}
		public override void ApplyChanges() {
			ActiveSheet.DefaultColumnWidth = value;
		}
	}
	#endregion
	#region Sheets
	public class RenameSheetViewModel : FormViewModel {
		static readonly char[] restrictedCharacters = { ':', '\\', '/', '?', '*', '[', ']' };
		string sheetName;
		public RenameSheetViewModel(ISpreadsheetControl control)
			: base(control) {
			sheetName = DocumentModel.GetActiveSheetCore().Name;
		}
		public string SheetName { get { return sheetName; } set { SetProperty(ref sheetName, value, "SheetName"); } }
		public IEnumerable<char> GetRestrictedCharacters() {
			return restrictedCharacters;
		}
		public override bool Validate() {
			string name = (sheetName ?? string.Empty).Trim();
			if (name.Length == 0 || name.Length > 31 || name.IndexOfAny(restrictedCharacters) >= 0)
				return ShowError("A sheet name must have 1 to 31 characters, none of them : \\ / ? * [ or ].");
			InternalSheetBase sheet = DocumentModel.GetSheetByName(name);
			return sheet == null || sheet == DocumentModel.GetActiveSheetCore() || ShowError("That sheet name is already taken.");
		}
		public override void ApplyChanges() {
			DocumentModel.GetActiveSheetCore().Name = sheetName.Trim();
		}
	}
	public class InsertSheetViewModel : FormViewModel {
		public InsertSheetViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		// The new sheet goes before the active one (after the worksheets, whose tabs a chart sheet's follow) and becomes active in its place.
		public override void ApplyChanges() {
			int index = DocumentModel.ActiveChartsheet != null ? DocumentModel.Sheets.Count : DocumentModel.ActiveSheetIndex;
			DocumentModel.Sheets.Insert(index, DocumentModel.CreateWorksheet());
			DocumentModel.ActiveSheetIndex = index;
		}
	}
	public abstract class SheetListViewModel : FormViewModel {
		readonly List<string> sheetNames = new List<string>();
		int selectedIndex;
		protected SheetListViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		public List<string> SheetNames { get { return sheetNames; } }
		public int SelectedIndex { get { return selectedIndex; } set { SetProperty(ref selectedIndex, value, "SelectedIndex"); } }
		public override bool Validate() {
			return selectedIndex >= 0 && selectedIndex < sheetNames.Count;
		}
		protected void Activate(Worksheet sheet) {
			DocumentModel.ActiveSheetIndex = DocumentModel.Sheets.IndexOf(sheet);
		}
	}
	public class MoveOrCopySheetViewModel : SheetListViewModel {
		public MoveOrCopySheetViewModel(ISpreadsheetControl control)
			: base(control) {
			SheetNames.AddRange(DocumentModel.Sheets.GetSheetNames());
			SheetNames.Add("(move to end)");
		}
		// The active sheet moves before the chosen one, or to the end.
		public override void ApplyChanges() {
			Worksheet sheet = ActiveSheet;
			int index = SelectedIndex > DocumentModel.ActiveSheetIndex ? SelectedIndex - 1 : SelectedIndex;
			DocumentModel.Sheets.Remove(sheet);
			DocumentModel.Sheets.Insert(index, sheet);
			Activate(sheet);
		}
	}
	public class UnhideSheetViewModel : SheetListViewModel {
		public UnhideSheetViewModel(ISpreadsheetControl control)
			: base(control) {
			foreach (Worksheet sheet in DocumentModel.Sheets)
				if (sheet.Hidden)
					SheetNames.Add(sheet.Name);
		}
		public override void ApplyChanges() {
			Worksheet sheet = DocumentModel.Sheets[SheetNames[SelectedIndex]];
			sheet.Hidden = false;
			Activate(sheet);
		}
	}
	public class SheetActivationViewModel : SheetListViewModel {
		public SheetActivationViewModel(ISpreadsheetControl control)
			: base(control) {
			foreach (Worksheet sheet in DocumentModel.Sheets)
				if (!sheet.Hidden)
					SheetNames.Add(sheet.Name);
			// the chart sheets' tabs follow the worksheets'
			SheetNames.AddRange(DocumentModel.Chartsheets.ConvertAll(x => x.Name));
			SelectedIndex = SheetNames.IndexOf(DocumentModel.GetActiveSheetCore().Name);
		}
		// As a sheet's tab does.
		public override void ApplyChanges() {
			DocumentModel.ActivateSheet(SheetNames[SelectedIndex]);
		}
	}
	#endregion
	#region View and outline
	public class ViewZoomViewModel : FormViewModel {
		int value;
		public ViewZoomViewModel(ISpreadsheetControl control)
			: base(control) {
			value = ActiveSheet.ZoomScale;
		}
		public int Value { get { return value; } set { SetProperty(ref this.value, value, "Value"); } }
		public override bool Validate() {
			return (value >= 10 && value <= 400) || ShowError("The zoom must be between 10 and 400 percent.");
		}
		public override void ApplyChanges() {
			ActiveSheet.ZoomScale = value;
		}
	}
	public class GroupViewModel : FormViewModel {
		readonly bool ungroup;
		bool rows = true;
		public GroupViewModel(ISpreadsheetControl control, bool ungroup)
			: base(control) {
			this.ungroup = ungroup;
		}
		public bool Ungroup { get { return ungroup; } }
		public bool Rows {
			get { return rows; }
			set {
				SetProperty(ref rows, value, "Rows");
				OnPropertyChanged("Columns");
			}
		}
		public bool Columns { get { return !rows; } set { Rows = !value; } }
		// Grouping raises the outline level of each chosen row or column by one (up to 7), ungrouping lowers it.
		public override void ApplyChanges() {
			Dictionary<int, int> levels = rows ? ActiveSheet.RowOutlineLevels : ActiveSheet.ColumnOutlineLevels;
			int first = rows ? ActiveRange.TopLeft.Row : ActiveRange.TopLeft.Column;
			int last = rows ? ActiveRange.BottomRight.Row : ActiveRange.BottomRight.Column;
			for (int index = first; index <= last; index++) {
				int level;
				levels.TryGetValue(index, out level);
				level = ungroup ? level - 1 : System.Math.Min(7, level + 1);
				if (level > 0)
					levels[index] = level;
				else
					levels.Remove(index);
			}
		}
	}
	public class OutlineSettingsViewModel : FormViewModel {
		bool summaryRowsBelow;
		bool summaryColumnsRight;
		public OutlineSettingsViewModel(ISpreadsheetControl control)
			: base(control) {
			summaryRowsBelow = ActiveSheet.SummaryRowsBelow;
			summaryColumnsRight = ActiveSheet.SummaryColumnsRight;
		}
		public bool SummaryRowsBelow { get { return summaryRowsBelow; } set { SetProperty(ref summaryRowsBelow, value, "SummaryRowsBelow"); } }
		public bool SummaryColumnsRight { get { return summaryColumnsRight; } set { SetProperty(ref summaryColumnsRight, value, "SummaryColumnsRight"); } }
		public override void ApplyChanges() {
			ActiveSheet.SummaryRowsBelow = summaryRowsBelow;
			ActiveSheet.SummaryColumnsRight = summaryColumnsRight;
		}
	}
	public class OutlineSubtotalViewModel : FormViewModel {
		const string SubtotalFormulaStart = "=SUBTOTAL(";
		readonly List<string> columnNames = new List<string>();
		readonly List<int> subtotalColumnIndices = new List<int>();
		readonly CellRange range;
		public OutlineSubtotalViewModel(ISpreadsheetControl control)
			: base(control) {
			range = ActiveSheet.GetUsedPart(ActiveRange);
			for (int column = range.TopLeft.Column; column <= range.BottomRight.Column; column++) {
				ICell header = ActiveSheet.TryGetCell(column, range.TopLeft.Row);
				columnNames.Add(header != null && header.Text.Length > 0 ? header.Text : "Column " + CellPosition.GetColumnName(column));
			}
		}
		public List<string> ColumnNames { get { return columnNames; } }
		public IList<int> SubtotalColumnIndices { get { return subtotalColumnIndices; } }
		// A total row below the data, or above its header where summary rows go above detail (and a row is
		// there): a SUBTOTAL sum of each chosen column over the rows under its header.
		public override void ApplyChanges() {
			int totalRow = ActiveSheet.SummaryRowsBelow || range.TopLeft.Row == 0 ? range.BottomRight.Row + 1 : range.TopLeft.Row - 1;
			ActiveSheet.GetCell(range.TopLeft.Column, totalRow).SetValueFromText("Grand Total");
			foreach (int index in subtotalColumnIndices) {
				int column = range.TopLeft.Column + index;
				CellRange data = new CellRange(ActiveSheet, new CellPosition(column, range.TopLeft.Row + 1), new CellPosition(column, range.BottomRight.Row));
				ActiveSheet.GetCell(column, totalRow).SetValueFromText(SubtotalFormulaStart + "9," + data + ")");
			}
		}
		// Clears every row of the data, and the rows above and below it, that holds a SUBTOTAL formula.
		public void RemoveAll() {
			for (int row = System.Math.Max(0, range.TopLeft.Row - 1); row <= range.BottomRight.Row + 1; row++) {
				bool hasSubtotal = false;
				for (int column = range.TopLeft.Column; column <= range.BottomRight.Column; column++) {
					ICell cell = ActiveSheet.TryGetCell(column, row);
					hasSubtotal |= cell != null && cell.Text.StartsWith(SubtotalFormulaStart);
				}
				for (int column = range.TopLeft.Column; hasSubtotal && column <= range.BottomRight.Column; column++)
					if (ActiveSheet.TryGetCell(column, row) != null)
						ActiveSheet.GetCell(column, row).Value = VariantValue.Empty;
			}
		}
	}
	#endregion
	#region Paste special and tables
	public class PasteSpecialViewModel : FormViewModel {
		readonly List<string> formats = new List<string>();
		int selectedIndex;
		public PasteSpecialViewModel(ISpreadsheetControl control)
			: base(control) {
			IDataObject data = Clipboard.GetDataObject();
			if (data != null)
				formats.AddRange(data.GetFormats(false));
		}
		public List<string> Formats { get { return formats; } }
		public int SelectedIndex { get { return selectedIndex; } set { SetProperty(ref selectedIndex, value, "SelectedIndex"); } }
		public override bool Validate() {
			return selectedIndex >= 0 && selectedIndex < formats.Count;
		}
		// Text is pasted into the cells from the active one on, a line to a row and a tab to a column; the plain
		// model holds no other format.
		public override void ApplyChanges() {
			string text = Clipboard.GetDataObject().GetData(formats[selectedIndex]) as string;
			if (text == null)
				return;
			CellPosition start = ActiveSheet.Selection.ActiveCell;
			string[] lines = text.TrimEnd('\r', '\n').Split('\n');
			for (int row = 0; row < lines.Length; row++) {
				string[] values = lines[row].TrimEnd('\r').Split('\t');
				for (int column = 0; column < values.Length; column++)
					ActiveSheet.GetCell(start.Column + column, start.Row + row).SetValueFromText(values[column]);
			}
		}
	}
	public class PasteSpecialLocalViewModel : FormViewModel {
		readonly List<string> items = new List<string> { "&All", "&Formulas", "&Values", "Forma&ts", "&Comments", "Validatio&n", "All e&xcept borders", "Column &widths", "Formulas and nu&mber formats" };
		readonly List<bool> itemChecked = new List<bool> { true, false, false, false, false, false, false, false, false };
		public PasteSpecialLocalViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		public List<string> Items { get { return items; } }
		public List<bool> ItemChecked { get { return itemChecked; } }
		// Pastes the copied range at the active cell: values for all but formats, comments, validation and
		// widths; number format, font, fill, alignment and borders for all and formats, all of them but borders
		// for all except borders, number formats for formulas with number formats; column widths for widths.
		// The plain model has no comments to paste.
		public override void ApplyChanges() {
			CellRange source = DocumentModel.CopiedRange.Worksheet.GetUsedPart(DocumentModel.CopiedRange);
			int option = itemChecked.IndexOf(true);
			CellPosition start = ActiveSheet.Selection.ActiveCell;
			// Validation (option 5) sets none of these flags, so in this stub it pastes nothing,
			// where the engine's dialog pastes the data validation rules of the copied cells.
			bool values = option == 0 || option == 1 || option == 2 || option == 6 || option == 8;
			bool formats = option == 0 || option == 3 || option == 6;
			bool numberFormats = formats || option == 8;
			// a target after its source is filled from the end, so that no source cell is overwritten before it is read;
			// All pastes blank cells too
			for (int i = 0; i <= source.BottomRight.Column - source.TopLeft.Column; i++) {
				int column = start.Column > source.TopLeft.Column ? source.BottomRight.Column - i : source.TopLeft.Column + i;
				int targetColumn = start.Column + column - source.TopLeft.Column;
				if (option == 7)
					ActiveSheet.SetColumnWidth(targetColumn, source.Worksheet.GetColumnWidth(column));
				for (int j = 0; j <= source.BottomRight.Row - source.TopLeft.Row; j++) {
					int row = start.Row > source.TopLeft.Row ? source.BottomRight.Row - j : source.TopLeft.Row + j;
					ICell cell = source.Worksheet.TryGetCell(column, row);
					if (cell == null && option == 0)
						ActiveSheet.RemoveCell(new CellPosition(targetColumn, start.Row + row - source.TopLeft.Row));
					if (cell == null || (!values && !numberFormats))
						continue;
					Cell target = ActiveSheet.GetCell(targetColumn, start.Row + row - source.TopLeft.Row);
					if (values)
						target.Value = cell.Value;
					if (formats)
						target.FormatInfo.CopyFrom(cell.FormatInfo, option != 6);
					else if (numberFormats)
						target.FormatInfo.NumberFormatInfo = cell.FormatInfo.NumberFormatInfo;
				}
			}
		}
	}
	public class InsertTableViewModel : FormViewModel, IReferenceEditViewModel {
		string reference;
		public InsertTableViewModel(ISpreadsheetControl control)
			: base(control) {
			reference = InsertTableUICommand.GetReferenceCommon(ActiveRange, DocumentModel.DataContext);
		}
		public string Reference { get { return reference; } set { SetProperty(ref reference, value, "Reference"); } }
		CellRangeBase Range { get { return CellRangeBase.TryParse(reference, DocumentModel.DataContext); } }
		public override bool Validate() {
			return (Range != null && Range.AreaCount == 1) || ShowError("The reference for the table is not valid.");
		}
		public override void ApplyChanges() {
			CellRange range = Range.GetAreaByIndex(0);
			range.Worksheet.Tables.Add(new Table("Table" + (range.Worksheet.Tables.Count + 1).ToString(CultureInfo.InvariantCulture), range));
		}
	}
	#endregion
}
