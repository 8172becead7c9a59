/* Stand-in for the engine's view models of the filter dialogs: the label, value and top 10 filters of a
   pivot table field, and the top 10 AutoFilter of a column of cells. */
using System;
using System.Collections.Generic;
using System.Globalization;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Forms {
	// A choice that a combo box shows by its text and stores by its value.
	public class FilterListItem {
		public FilterListItem(string text, object value) {
			Text = text;
			Value = value;
		}
		public string Text { get; private set; }
		public object Value { get; private set; }
		public override string ToString() {
			return Text;
		}
	}
	public abstract class PivotTableFilterViewModelBase : PivotTableViewModelBase {
		readonly int fieldIndex;
		protected PivotTableFilterViewModelBase(ISpreadsheetControl control, PivotTable pivotTable, int fieldIndex, List<string> filterTypes)
			: base(control, pivotTable) {
			this.fieldIndex = fieldIndex;
			FilterTypesDataSource = filterTypes;
			FilterType = filterTypes[0];
			DataFieldNames = GetDataFieldNames();
			DataFieldName = DataFieldNames.Count > 0 ? DataFieldNames[0] : null;
		}
		public List<string> FilterTypesDataSource { get; private set; }
		public string FilterType { get; set; }
		public List<string> DataFieldNames { get; private set; }
		public string DataFieldName { get; set; }
		public string Value { get; set; }
		public string SecondValue { get; set; }
		protected virtual int DataFieldIndex { get { return -1; } }
		protected virtual bool Top { get { return false; } }
		public override void ApplyChanges() {
			PivotTable.Fields[fieldIndex].Filter = new PivotFieldFilter() { FilterType = FilterType, DataFieldIndex = DataFieldIndex, Value = Value, SecondValue = SecondValue, Top = Top };
		}
		protected bool ValidateNumber(string text) {
			double number;
			if (double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
				return true;
			HandleError("The value must be a number.");
			return false;
		}
		protected bool ValidateDataField() {
			if (DataFieldIndex >= 0)
				return true;
			HandleError("The pivot table has no such value field.");
			return false;
		}
	}
	public class PivotTableLabelFiltersViewModel : PivotTableFilterViewModelBase {
		public PivotTableLabelFiltersViewModel(ISpreadsheetControl control, PivotTable pivotTable, int fieldIndex)
			: base(control, pivotTable, fieldIndex, new List<string>() { "Equals", "Does Not Equal", "Begins With", "Does Not Begin With", "Ends With", "Does Not End With", "Contains", "Does Not Contain", "Greater Than", "Greater Than Or Equal To", "Less Than", "Less Than Or Equal To", "Between", "Not Between" }) {
		}
	}
	public class PivotTableValueFiltersViewModel : PivotTableFilterViewModelBase {
		public PivotTableValueFiltersViewModel(ISpreadsheetControl control, PivotTable pivotTable, int fieldIndex)
			: base(control, pivotTable, fieldIndex, new List<string>() { "Equals", "Does Not Equal", "Greater Than", "Greater Than Or Equal To", "Less Than", "Less Than Or Equal To", "Between", "Not Between" }) {
		}
		protected override int DataFieldIndex { get { return DataFieldNames.IndexOf(DataFieldName); } }
		public override bool Validate() {
			return ValidateDataField() && ValidateNumber(Value) && (!FilterType.Contains("Between") || ValidateNumber(SecondValue));
		}
	}
	public class PivotTableTop10FiltersViewModel : PivotTableFilterViewModelBase {
		public PivotTableTop10FiltersViewModel(ISpreadsheetControl control, PivotTable pivotTable, int fieldIndex)
			: base(control, pivotTable, fieldIndex, new List<string>() { "Items", "Percent", "Sum" }) {
			TopBottomList = new List<FilterListItem>() { new FilterListItem("Top", true), new FilterListItem("Bottom", false) };
			TopBottom = true;
			Value = "10";
		}
		public List<FilterListItem> TopBottomList { get; private set; }
		public object TopBottom { get; set; }
		protected override int DataFieldIndex { get { return DataFieldNames.IndexOf(DataFieldName); } }
		protected override bool Top { get { return Equals(TopBottom, true); } }
		public override bool Validate() {
			return ValidateDataField() && ValidateNumber(Value);
		}
	}
	// Shows only the rows of the filtered range (below its header row) whose values in the active cell's
	// column are among the top or bottom items or percent of items; the other rows are hidden.
	public class Top10FilterViewModel : PivotChartViewModelBase {
		readonly CellRange range;
		readonly int column;
		public Top10FilterViewModel(ISpreadsheetControl control, CellRange range)
			: base(control) {
			this.range = range;
			column = DocumentModel.ActiveSheet.Selection.ActiveCell.Column;
			OrderDataSource = new List<object>() { new FilterListItem("Top", true), new FilterListItem("Bottom", false) };
			TypeDataSource = new List<object>() { new FilterListItem("Items", false), new FilterListItem("Percent", true) };
			Order = true;
			Type = false;
			Value = 10;
		}
		public IEnumerable<object> OrderDataSource { get; private set; }
		public IEnumerable<object> TypeDataSource { get; private set; }
		public object Order { get; set; }
		public object Type { get; set; }
		public double Value { get; set; }
		public override bool Validate() {
			if (Value > 0 && Value <= (Equals(Type, true) ? 100 : 500))
				return true;
			HandleError("The value is out of range.");
			return false;
		}
		public override void ApplyChanges() {
			Worksheet sheet = range.Worksheet;
			List<KeyValuePair<int, double>> rows = new List<KeyValuePair<int, double>>();
			for (int row = range.TopLeft.Row + 1; row <= range.BottomRight.Row; row++) {
				ICell cell = sheet.TryGetCell(column, row);
				if (cell != null && cell.Value.Type == VariantValueType.Numeric)
					rows.Add(new KeyValuePair<int, double>(row, cell.Value.NumericValue));
			}
			bool top = Equals(Order, true);
			rows.Sort((x, y) => top ? y.Value.CompareTo(x.Value) : x.Value.CompareTo(y.Value));
			int count = Equals(Type, true) ? (int)Math.Ceiling(rows.Count * Value / 100) : (int)Value;
			HashSet<int> shown = new HashSet<int>();
			for (int i = 0; i < rows.Count && i < count; i++)
				shown.Add(rows[i].Key);
			for (int row = range.TopLeft.Row + 1; row <= range.BottomRight.Row; row++)
				if (!shown.Contains(row))
					sheet.SetRowHeight(row, 0);
				else if (sheet.GetRowHeight(row) == 0)
					sheet.SetRowHeight(row, sheet.DefaultRowHeight);
		}
	}
}
