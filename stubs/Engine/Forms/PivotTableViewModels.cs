/* Stand-in for the engine's view models of the pivot table dialogs: each holds the values its view edits,
   checks them and applies them to the pivot tables of the plain model. */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Services;

namespace DevExpress.SyvoRia.Forms {
	#region PivotChartViewModelBase
	// The part that the pivot table, chart and picture dialogs share: the control, change notification,
	// the check and apply that the control runs on OK, and errors shown through the message box service.
	public abstract class PivotChartViewModelBase : FormViewModel, IReferenceEditViewModel, IErrorHandler {
		protected PivotChartViewModelBase(ISpreadsheetControl control)
			: base(control) {
		}
		public IErrorHandler ErrorHandler { get { return this; } }
		public abstract override void ApplyChanges();
		public void HandleError(string message) {
			ShowError(message);
		}
		protected CellRange ParseRange(string reference) {
			CellRangeBase range = CellRangeBase.TryParse(reference, DocumentModel.DataContext);
			return range != null ? range.GetAreaByIndex(0) : null;
		}
		protected bool ValidateReference(string reference, bool allowEmpty) {
			if ((allowEmpty && string.IsNullOrEmpty(reference)) || ParseRange(reference) != null)
				return true;
			HandleError("The reference is not valid.");
			return false;
		}
		protected string GetReference(CellRange range) {
			return InsertTableUICommand.GetReferenceCommon(range, DocumentModel.DataContext);
		}
	}
	#endregion
	#region Pivot table location and source
	public class InsertPivotTableViewModel : PivotChartViewModelBase {
		public InsertPivotTableViewModel(ISpreadsheetControl control)
			: base(control) {
			DataSource = GetReference(DocumentModel.ActiveSheet.Selection.ActiveRange);
			Location = string.Empty;
		}
		public string DataSource { get; set; }
		// An empty location puts the table on a new worksheet.
		public string Location { get; set; }
		public override bool Validate() {
			return ValidateReference(DataSource, false) && ValidateReference(Location, true);
		}
		public override void ApplyChanges() {
			CellRange source = ParseRange(DataSource);
			CellRange location = ParseRange(Location);
			if (location == null) {
				Worksheet sheet = DocumentModel.CreateWorksheet();
				DocumentModel.Sheets.Add(sheet);
				location = new CellRange(sheet, new CellPosition(0, 2), new CellPosition(0, 2));
			}
			CellPosition topLeft = location.TopLeft;
			CellRange range = new CellRange(location.Worksheet, topLeft, new CellPosition(topLeft.Column + source.BottomRight.Column - source.TopLeft.Column, topLeft.Row + source.BottomRight.Row - source.TopLeft.Row));
			int count = 0;
			foreach (Worksheet sheet in DocumentModel.Sheets)
				count += sheet.PivotTables.Count;
			PivotTable pivotTable = new PivotTable("PivotTable" + (count + 1), range, new PivotCache());
			pivotTable.SetDataSource(source);
			location.Worksheet.PivotTables.Add(pivotTable);
			DocumentModel.ActiveSheetIndex = DocumentModel.Sheets.IndexOf(location.Worksheet);
			location.Worksheet.Selection.SetSelection(topLeft);
		}
	}
	public abstract class PivotTableViewModelBase : PivotChartViewModelBase {
		readonly PivotTable pivotTable;
		protected PivotTableViewModelBase(ISpreadsheetControl control, PivotTable pivotTable)
			: base(control) {
			this.pivotTable = pivotTable;
		}
		public PivotTable PivotTable { get { return pivotTable; } }
		protected string GetFieldName(int fieldIndex) {
			string name = fieldIndex < pivotTable.Fields.Count ? pivotTable.Fields[fieldIndex].Name : null;
			return string.IsNullOrEmpty(name) ? pivotTable.Cache.CacheFields[fieldIndex].Name : name;
		}
		protected List<string> GetFieldNames() {
			List<string> result = new List<string>();
			for (int i = 0; i < pivotTable.Cache.CacheFields.Count; i++)
				result.Add(GetFieldName(i));
			return result;
		}
		protected string GetDataFieldName(int dataFieldIndex) {
			PivotDataField dataField = pivotTable.DataFields[dataFieldIndex];
			return !string.IsNullOrEmpty(dataField.Name) ? dataField.Name : DataFieldSettingsPivotTableViewModel.Functions[dataField.Function] + " of " + pivotTable.Cache.CacheFields[dataField.FieldIndex].Name;
		}
		protected List<string> GetDataFieldNames() {
			List<string> result = new List<string>();
			for (int i = 0; i < pivotTable.DataFields.Count; i++)
				result.Add(GetDataFieldName(i));
			return result;
		}
	}
	public class ChangeDataSourcePivotTableViewModel : PivotTableViewModelBase {
		public ChangeDataSourcePivotTableViewModel(ISpreadsheetControl control, PivotTable pivotTable)
			: base(control, pivotTable) {
			Reference = pivotTable.Cache.SourceRange != null ? GetReference(pivotTable.Cache.SourceRange) : string.Empty;
		}
		public string Reference { get; set; }
		public override bool Validate() {
			return ValidateReference(Reference, false);
		}
		public override void ApplyChanges() {
			PivotTable.SetDataSource(ParseRange(Reference));
		}
	}
	public class MovePivotTableViewModel : PivotTableViewModelBase {
		public MovePivotTableViewModel(ISpreadsheetControl control, PivotTable pivotTable)
			: base(control, pivotTable) {
			Location = GetReference(pivotTable.Range);
		}
		public string Location { get; set; }
		public override bool Validate() {
			return ValidateReference(Location, false);
		}
		public override void ApplyChanges() {
			CellRange location = ParseRange(Location);
			CellRange range = PivotTable.Range;
			CellPosition topLeft = location.TopLeft;
			if (location.Worksheet != range.Worksheet) {
				range.Worksheet.PivotTables.Remove(PivotTable);
				location.Worksheet.PivotTables.Add(PivotTable);
			}
			PivotTable.Range = new CellRange(location.Worksheet, topLeft, new CellPosition(topLeft.Column + range.BottomRight.Column - range.TopLeft.Column, topLeft.Row + range.BottomRight.Row - range.TopLeft.Row));
		}
	}
	public class OptionsPivotTableViewModel : PivotTableViewModelBase {
		readonly List<string> fieldsReportFilterList = new List<string>() { "Down, Then Over", "Over, Then Down" };
		readonly List<string> missingItemsLimitList = new List<string>() { "Automatic", "None", "Max" };
		public OptionsPivotTableViewModel(ISpreadsheetControl control, PivotTable pivotTable)
			: base(control, pivotTable) {
			FilterAreaMode = fieldsReportFilterList[pivotTable.PageOverThenDown ? 1 : 0];
			MissingItemsLimit = missingItemsLimitList[pivotTable.MissingItemsLimit];
		}
		public List<string> FieldsReportFilterList { get { return fieldsReportFilterList; } }
		public List<string> MissingItemsLimitList { get { return missingItemsLimitList; } }
		public string FilterAreaMode { get; set; }
		public string MissingItemsLimit { get; set; }
		// Report filter fields are counted per row when they run over, then down.
		public bool RowTextVisible { get { return FilterAreaMode == fieldsReportFilterList[1]; } }
		public override void ApplyChanges() {
			PivotTable.PageOverThenDown = RowTextVisible;
			PivotTable.MissingItemsLimit = Math.Max(0, missingItemsLimitList.IndexOf(MissingItemsLimit));
		}
	}
	#endregion
	#region Field settings
	// The number format index is an index into the workbook's number format codes; applying adds the chosen
	// code to them where it is new.
	public class PivotTableNumberFormatViewModel : PivotChartViewModelBase {
		public PivotTableNumberFormatViewModel(ISpreadsheetControl control, int numberFormatIndex)
			: base(control) {
			List<string> codes = DocumentModel.StyleSheet.NumberFormatCodes;
			NumberFormatViewModel = new NumberFormatViewModel() { NumberFormat = codes[numberFormatIndex >= 0 && numberFormatIndex < codes.Count ? numberFormatIndex : 0] };
		}
		public NumberFormatViewModel NumberFormatViewModel { get; private set; }
		public int NumberFormatIndex { get { return DocumentModel.StyleSheet.NumberFormatCodes.IndexOf(NumberFormatViewModel.NumberFormat); } }
		public override void ApplyChanges() {
			List<string> codes = DocumentModel.StyleSheet.NumberFormatCodes;
			if (!codes.Contains(NumberFormatViewModel.NumberFormat))
				codes.Add(NumberFormatViewModel.NumberFormat);
		}
	}
	public class FieldSettingsPivotTableViewModel : PivotTableViewModelBase {
		public FieldSettingsPivotTableViewModel(ISpreadsheetControl control, PivotTable pivotTable, int fieldIndex)
			: base(control, pivotTable) {
			FieldIndex = fieldIndex;
			SourceName = pivotTable.Cache.CacheFields[fieldIndex].Name;
			Name = GetFieldName(fieldIndex);
			NumberFormatIndex = pivotTable.Fields[fieldIndex].NumberFormatIndex;
		}
		public int FieldIndex { get; private set; }
		public string SourceName { get; private set; }
		public string Name { get; set; }
		public int NumberFormatIndex { get; set; }
		public override void ApplyChanges() {
			PivotField field = PivotTable.Fields[FieldIndex];
			field.Name = Name;
			field.NumberFormatIndex = NumberFormatIndex;
		}
	}
	public class DataFieldSettingsPivotTableViewModel : PivotTableViewModelBase {
		internal static readonly List<string> Functions = new List<string>() { "Sum", "Count", "Average", "Max", "Min", "Product" };
		static readonly List<string> showDataAsValues = new List<string>() { "No Calculation", "% of Grand Total", "% of Column Total", "% of Row Total", "% Of", "Difference From", "% Difference From", "Running Total In", "Index" };
		readonly int dataFieldIndex;
		readonly List<string> baseFieldNameValues;
		int baseField;
		string showDataAs;
		public DataFieldSettingsPivotTableViewModel(ISpreadsheetControl control, PivotTable pivotTable, int dataFieldIndex)
			: base(control, pivotTable) {
			this.dataFieldIndex = dataFieldIndex;
			PivotDataField dataField = pivotTable.DataFields[dataFieldIndex];
			baseFieldNameValues = GetFieldNames();
			SourceName = pivotTable.Cache.CacheFields[dataField.FieldIndex].Name;
			Name = GetDataFieldName(dataFieldIndex);
			SummarizeValuesBy = Functions[dataField.Function];
			showDataAs = showDataAsValues[dataField.ShowDataAs];
			baseField = Math.Max(0, dataField.BaseField);
			BaseItemTable = PopulateBaseItemTable(baseField, false);
			BaseItem = dataField.BaseItem;
			NumberFormatIndex = dataField.NumberFormatIndex;
		}
		public string SourceName { get; private set; }
		public string Name { get; set; }
		public List<string> SummarizeValuesByValues { get { return Functions; } }
		public string SummarizeValuesBy { get; set; }
		public List<string> ShowDataAsValues { get { return showDataAsValues; } }
		public string ShowDataAs {
			get { return showDataAs; }
			set {
				SetProperty(ref showDataAs, value, "ShowDataAs");
				OnPropertyChanged("BaseItemEnabled");
			}
		}
		// Only the calculations that compare with one item of the base field need a base item.
		public bool BaseItemEnabled {
			get {
				int index = showDataAsValues.IndexOf(showDataAs);
				return index >= 4 && index <= 6;
			}
		}
		public event EventHandler BaseFieldChanged;
		public List<string> BaseFieldNameValues { get { return baseFieldNameValues; } }
		public int BaseField { get { return baseField; } }
		public string BaseFieldName {
			get { return baseFieldNameValues[baseField]; }
			set {
				int index = baseFieldNameValues.IndexOf(value);
				if (index < 0 || index == baseField)
					return;
				baseField = index;
				OnPropertyChanged("BaseFieldName");
				if (BaseFieldChanged != null)
					BaseFieldChanged(this, EventArgs.Empty);
			}
		}
		public Dictionary<int, string> BaseItemTable { get; set; }
		public List<string> BaseItemTableValues { get { return new List<string>(BaseItemTable.Values); } }
		public Dictionary<int, string> PopulateBaseItemTable(int baseField, bool withPreviousAndNext) {
			Dictionary<int, string> result = new Dictionary<int, string>();
			if (withPreviousAndNext) {
				result.Add(-1, "(previous)");
				result.Add(-2, "(next)");
			}
			List<string> items = PivotTable.Cache.CacheFields[baseField].SharedItems.Items;
			for (int i = 0; i < items.Count; i++)
				result.Add(i, items[i]);
			return result;
		}
		public int BaseItem { get; set; }
		public string BaseItemName {
			get { return GetBaseItemNameStringByInt(BaseItem); }
			set {
				foreach (KeyValuePair<int, string> pair in BaseItemTable)
					if (pair.Value == value)
						BaseItem = pair.Key;
				OnPropertyChanged("BaseItemName");
			}
		}
		public string GetBaseItemNameStringByInt(int baseItem) {
			string name;
			return BaseItemTable.TryGetValue(baseItem, out name) ? name : null;
		}
		public int NumberFormatIndex { get; set; }
		public override void ApplyChanges() {
			PivotDataField dataField = PivotTable.DataFields[dataFieldIndex];
			dataField.Name = Name;
			dataField.Function = Math.Max(0, Functions.IndexOf(SummarizeValuesBy));
			dataField.ShowDataAs = Math.Max(0, showDataAsValues.IndexOf(showDataAs));
			dataField.BaseField = baseField;
			dataField.BaseItem = BaseItem;
			dataField.NumberFormatIndex = NumberFormatIndex;
		}
	}
	#endregion
	#region Calculated fields and items
	// The dialog's buttons run the model commands at once inside the table's transaction; OK checks and adds
	// or updates the field or item that is still pending, then the control commits the transaction.
	public abstract class PivotTableCalculatedFieldItemViewModel : PivotTableViewModelBase {
		string fieldName;
		string formula = "= 0";
		bool isModifyVisible;
		bool isModifyEnabled;
		bool isDeleteEnabled;
		protected PivotTableCalculatedFieldItemViewModel(ISpreadsheetControl control, PivotTable pivotTable)
			: base(control, pivotTable) {
		}
		public abstract IEnumerable<string> FieldNameValues { get; }
		public string FieldName { get { return fieldName; } set { SetProperty(ref fieldName, value, "FieldName"); } }
		public string Formula { get { return formula; } set { SetProperty(ref formula, value, "Formula"); } }
		public bool IsModifyVisible { get { return isModifyVisible; } set { SetProperty(ref isModifyVisible, value, "IsModifyVisible"); } }
		public bool IsModifyEnabled { get { return isModifyEnabled; } set { SetProperty(ref isModifyEnabled, value, "IsModifyEnabled"); } }
		public bool IsDeleteEnabled { get { return isDeleteEnabled; } set { SetProperty(ref isDeleteEnabled, value, "IsDeleteEnabled"); } }
		protected Dictionary<string, int> GetCacheFieldTable(bool calculatedOnly) {
			Dictionary<string, int> result = new Dictionary<string, int>();
			IList<IPivotCacheField> cacheFields = PivotTable.Cache.CacheFields;
			for (int i = 0; i < cacheFields.Count; i++)
				if (!calculatedOnly || !string.IsNullOrEmpty(cacheFields[i].Formula))
					result[cacheFields[i].Name] = i;
			return result;
		}
	}
	public class PivotTableCalculatedFieldViewModel : PivotTableCalculatedFieldItemViewModel {
		string calculatedField;
		bool isNewCalculatedFieldNeedsToAdd;
		public PivotTableCalculatedFieldViewModel(ISpreadsheetControl control, PivotTable pivotTable)
			: base(control, pivotTable) {
			CalculatedFieldsTable = GetCalculatedFields();
			FieldTable = PopulateFieldTable();
			NewFieldName = "Field" + (CalculatedFieldsTable.Count + 1);
			CalculatedField = NewFieldName;
			IsNewCalculatedFieldNeedsToAdd = true;
			foreach (string name in FieldTable.Keys) {
				FieldName = name;
				break;
			}
		}
		public Dictionary<string, int> CalculatedFieldsTable { get; set; }
		public IEnumerable<string> CalculatedFieldsValues { get { return new List<string>(CalculatedFieldsTable.Keys); } }
		public Dictionary<string, int> FieldTable { get; set; }
		public override IEnumerable<string> FieldNameValues { get { return new List<string>(FieldTable.Keys); } }
		public string NewFieldName { get; set; }
		// Choosing an existing calculated field shows its formula; an update is pending only for it.
		public string CalculatedField {
			get { return calculatedField; }
			set {
				SetProperty(ref calculatedField, value, "CalculatedField");
				int index;
				if (value != null && CalculatedFieldsTable.TryGetValue(value, out index)) {
					Formula = PivotTable.Cache.CacheFields[index].Formula;
					IsNewCalculatedFieldNeedsToAdd = false;
				}
				else
					IsCalculatedFieldNeedsToBeUpdated = false;
			}
		}
		// An add is pending only while the name box holds a new name that is not empty.
		public bool IsNewCalculatedFieldNeedsToAdd {
			get { return isNewCalculatedFieldNeedsToAdd && !string.IsNullOrEmpty(NewFieldName); }
			set { isNewCalculatedFieldNeedsToAdd = value; }
		}
		public bool IsCalculatedFieldNeedsToBeUpdated { get; set; }
		public Dictionary<string, int> GetCalculatedFields() {
			return GetCacheFieldTable(true);
		}
		public Dictionary<string, int> PopulateFieldTable() {
			return GetCacheFieldTable(false);
		}
		public int FindFieldIndex(string name) {
			int index;
			return name != null && FieldTable.TryGetValue(name, out index) ? index : -1;
		}
		public override bool Validate() {
			if (IsNewCalculatedFieldNeedsToAdd)
				return new PivotAddCalculatedFieldCommand(PivotTable, NewFieldName, Formula, ErrorHandler).CanExecute();
			return !IsCalculatedFieldNeedsToBeUpdated || new PivotUpdateCalculatedFieldExpressionCommand(PivotTable, FindFieldIndex(CalculatedField), Formula, ErrorHandler).CanExecute();
		}
		public override void ApplyChanges() {
			if (IsNewCalculatedFieldNeedsToAdd) {
				if (new PivotAddCalculatedFieldCommand(PivotTable, NewFieldName, Formula, ErrorHandler).Execute())
					PivotTable.AddDataField(PivotTable.Fields.Count - 1, ErrorHandler);
			}
			else if (IsCalculatedFieldNeedsToBeUpdated)
				new PivotUpdateCalculatedFieldExpressionCommand(PivotTable, FindFieldIndex(CalculatedField), Formula, ErrorHandler).Execute();
		}
	}
	public class PivotTableCalculatedItemViewModel : PivotTableCalculatedFieldItemViewModel {
		readonly Dictionary<string, int> fieldTable;
		string calculatedItem;
		bool isNewCalculatedItemNeedsToAdd;
		string itemName;
		public PivotTableCalculatedItemViewModel(ISpreadsheetControl control, PivotTable pivotTable, int selectedFieldIndex)
			: base(control, pivotTable) {
			SelectedFieldIndex = selectedFieldIndex;
			fieldTable = GetCacheFieldTable(false);
			CalculatedItemsTable = PopulateCalculatedItemsTable(selectedFieldIndex);
			// The name the new item gets unless another is typed.
			NewCalculatedItemName = "Formula" + (pivotTable.Cache.CalculatedItems.Count + 1);
			CalculatedItem = NewCalculatedItemName;
			IsNewCalculatedItemNeedsToAdd = true;
			FieldName = pivotTable.Cache.CacheFields[selectedFieldIndex].Name;
			Items = PopulateItemsList(Field);
		}
		public int SelectedFieldIndex { get; private set; }
		public override IEnumerable<string> FieldNameValues { get { return new List<string>(fieldTable.Keys); } }
		public int Field {
			get {
				int index;
				return FieldName != null && fieldTable.TryGetValue(FieldName, out index) ? index : SelectedFieldIndex;
			}
		}
		public Dictionary<string, int> CalculatedItemsTable { get; set; }
		public IEnumerable<string> CalculatedItems { get { return new List<string>(CalculatedItemsTable.Keys); } }
		public string NewCalculatedItemName { get; set; }
		// Choosing an existing calculated item shows its formula; an update is pending only for it.
		public string CalculatedItem {
			get { return calculatedItem; }
			set {
				SetProperty(ref calculatedItem, value, "CalculatedItem");
				int index;
				if (value != null && CalculatedItemsTable.TryGetValue(value, out index)) {
					Formula = PivotTable.Cache.CalculatedItems[index].Formula;
					IsNewCalculatedItemNeedsToAdd = false;
				}
				else
					IsCalculatedItemNeedsToBeUpdated = false;
			}
		}
		// An add is pending only while the name box holds a new name that is not empty.
		public bool IsNewCalculatedItemNeedsToAdd {
			get { return isNewCalculatedItemNeedsToAdd && !string.IsNullOrEmpty(NewCalculatedItemName); }
			set { isNewCalculatedItemNeedsToAdd = value; }
		}
		public bool IsCalculatedItemNeedsToBeUpdated { get; set; }
		public List<string> Items { get; set; }
		public string ItemName {
			get { return itemName; }
			set {
				SetProperty(ref itemName, value, "ItemName");
				OnPropertyChanged("IsInsertItemEnabled");
			}
		}
		public bool IsInsertItemEnabled { get { return !string.IsNullOrEmpty(itemName); } }
		public Dictionary<string, int> PopulateCalculatedItemsTable(int fieldIndex) {
			Dictionary<string, int> result = new Dictionary<string, int>();
			IList<PivotCalculatedItem> items = PivotTable.Cache.CalculatedItems;
			for (int i = 0; i < items.Count; i++)
				if (items[i].FieldIndex == fieldIndex)
					result[items[i].Name] = i;
			return result;
		}
		public List<string> PopulateItemsList(int field) {
			List<string> result = new List<string>(PivotTable.Cache.CacheFields[field].SharedItems.Items);
			foreach (PivotCalculatedItem item in PivotTable.Cache.CalculatedItems)
				if (item.FieldIndex == field)
					result.Add(item.Name);
			return result;
		}
		public override bool Validate() {
			return !IsNewCalculatedItemNeedsToAdd || new PivotAddCalculatedItemCommand(PivotTable, SelectedFieldIndex, NewCalculatedItemName, Formula, ErrorHandler).CanExecute();
		}
		public override void ApplyChanges() {
			if (IsNewCalculatedItemNeedsToAdd)
				new PivotAddCalculatedItemCommand(PivotTable, SelectedFieldIndex, NewCalculatedItemName, Formula, ErrorHandler).Execute();
			else if (IsCalculatedItemNeedsToBeUpdated && CalculatedItemsTable.ContainsKey(CalculatedItem))
				new PivotUpdateCalculatedItemCommand(PivotTable, CalculatedItemsTable[CalculatedItem], Formula, ErrorHandler).Execute();
		}
	}
	// The order in which the calculated items are solved is the order of the cache's list; the dialog
	// moves and deletes them at once inside the table's transaction.
	public class PivotTableCalculatedItemSolveOrderViewModel : PivotTableViewModelBase {
		IList<string> calculatedItems;
		string calculatedItem;
		public PivotTableCalculatedItemSolveOrderViewModel(ISpreadsheetControl control, PivotTable pivotTable)
			: base(control, pivotTable) {
			CalculatedItems = GetCalculatedItems(pivotTable);
			CalculatedItem = calculatedItems.Count > 0 ? calculatedItems[0] : null;
		}
		public IList<string> CalculatedItems {
			get { return calculatedItems; }
			set {
				calculatedItems = value;
				OnPropertyChanged("CalculatedItems");
				OnSelectionChanged();
			}
		}
		public string CalculatedItem {
			get { return calculatedItem; }
			set {
				calculatedItem = value;
				OnPropertyChanged("CalculatedItem");
				OnSelectionChanged();
			}
		}
		public int CalculatedItemIndex { get { return calculatedItems != null && calculatedItem != null ? calculatedItems.IndexOf(calculatedItem) : -1; } }
		public bool MoveUpEnabled { get { return CalculatedItemIndex > 0; } }
		public bool MoveDownEnabled { get { return CalculatedItemIndex >= 0 && CalculatedItemIndex < calculatedItems.Count - 1; } }
		public bool DeleteEnabled { get { return CalculatedItemIndex >= 0; } }
		public IList<string> GetCalculatedItems(PivotTable pivotTable) {
			List<string> result = new List<string>();
			foreach (PivotCalculatedItem item in pivotTable.Cache.CalculatedItems)
				result.Add(item.Name);
			return result;
		}
		void OnSelectionChanged() {
			OnPropertyChanged("MoveUpEnabled");
			OnPropertyChanged("MoveDownEnabled");
			OnPropertyChanged("DeleteEnabled");
		}
		public override void ApplyChanges() {
		}
	}
	#endregion
	#region Grouping
	// Groups a field by ranges of numbers, or, when all its items are dates, by the chosen time units.
	public class PivotTableGroupFieldViewModel : PivotTableViewModelBase {
		readonly int fieldIndex;
		readonly Dictionary<PivotCacheGroupValuesBy, string> groupByTable = new Dictionary<PivotCacheGroupValuesBy, string>();
		bool startingAt = true;
		bool endingAt = true;
		bool numberOfDaysEnabled;
		bool isAnyTimeTypeSelected;
		double startValue;
		double endValue;
		public PivotTableGroupFieldViewModel(ISpreadsheetControl control, PivotTable pivotTable, int fieldIndex)
			: base(control, pivotTable) {
			this.fieldIndex = fieldIndex;
			foreach (PivotCacheGroupValuesBy value in Enum.GetValues(typeof(PivotCacheGroupValuesBy)))
				if (value != PivotCacheGroupValuesBy.None)
					groupByTable.Add(value, value.ToString());
			List<double> values = new List<double>();
			IsGroupByDate = true;
			foreach (string item in pivotTable.Cache.CacheFields[fieldIndex].SharedItems.Items) {
				double number;
				DateTime date;
				if (double.TryParse(item, NumberStyles.Float, CultureInfo.CurrentCulture, out number))
					IsGroupByDate = false;
				else if (DateTime.TryParse(item, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
					number = date.ToOADate();
				else
					continue;
				values.Add(number);
			}
			IsGroupByDate &= values.Count > 0;
			DefaultMinValue = values.Count > 0 ? values.Min() : 0;
			DefaultMaxValue = values.Count > 0 ? values.Max() : 0;
			startValue = DefaultMinValue;
			endValue = DefaultMaxValue;
			if (IsGroupByDate) {
				StartDateValue = DateTime.FromOADate(DefaultMinValue);
				EndDateValue = DateTime.FromOADate(DefaultMaxValue);
			}
			IntervalValue = 1;
			NumberOfDays = 1;
			GroupBy = PivotCacheGroupValuesBy.Months;
			isAnyTimeTypeSelected = true;
		}
		public bool IsGroupByDate { get; private set; }
		public IEnumerable<string> GroupByValues { get { return groupByTable.Values; } }
		public Dictionary<PivotCacheGroupValuesBy, string> GroupByTable { get { return groupByTable; } }
		public PivotCacheGroupValuesBy GroupBy { get; set; }
		public bool StartingAt { get { return startingAt; } set { SetProperty(ref startingAt, value, "StartingAt"); } }
		public bool EndingAt { get { return endingAt; } set { SetProperty(ref endingAt, value, "EndingAt"); } }
		public double DefaultMinValue { get; private set; }
		public double DefaultMaxValue { get; private set; }
		public double StartValue { get { return startValue; } set { SetProperty(ref startValue, value, "StartValue"); } }
		public double EndValue { get { return endValue; } set { SetProperty(ref endValue, value, "EndValue"); } }
		public double IntervalValue { get; set; }
		public DateTime StartDateValue { get; set; }
		public DateTime EndDateValue { get; set; }
		public int NumberOfDays { get; set; }
		public bool NumberOfDaysEnabled { get { return numberOfDaysEnabled; } set { SetProperty(ref numberOfDaysEnabled, value, "NumberOfDaysEnabled"); } }
		public bool IsAnyTimeTypeSelected { get { return isAnyTimeTypeSelected; } set { SetProperty(ref isAnyTimeTypeSelected, value, "IsAnyTimeTypeSelected"); } }
		public void SetGroupBy(IEnumerable<string> selectedTimeTypes) {
			GroupBy = PivotCacheGroupValuesBy.None;
			foreach (KeyValuePair<PivotCacheGroupValuesBy, string> pair in groupByTable)
				foreach (string timeType in selectedTimeTypes)
					if (pair.Value == timeType)
						GroupBy |= pair.Key;
		}
		public override bool Validate() {
			bool valid = IsGroupByDate ? GroupBy != PivotCacheGroupValuesBy.None && StartDateValue <= EndDateValue && NumberOfDays > 0 : StartValue <= EndValue && IntervalValue > 0;
			if (!valid)
				HandleError("The grouping values are not valid.");
			return valid;
		}
		public override void ApplyChanges() {
			PivotField field = PivotTable.Fields[fieldIndex];
			field.GroupBy = IsGroupByDate ? GroupBy : PivotCacheGroupValuesBy.None;
			field.GroupStart = StartingAt ? DefaultMinValue : IsGroupByDate ? StartDateValue.ToOADate() : StartValue;
			field.GroupEnd = EndingAt ? DefaultMaxValue : IsGroupByDate ? EndDateValue.ToOADate() : EndValue;
			field.GroupInterval = !IsGroupByDate ? IntervalValue : GroupBy == PivotCacheGroupValuesBy.Days ? NumberOfDays : 1;
		}
	}
	#endregion
	#region Sorting
	// The sort options of one field; the more options form works on a copy and hands it back through
	// the sort options form.
	public class PivotTableSortOptionsViewModel : PivotTableViewModelBase {
		readonly int fieldIndex;
		public PivotTableSortOptionsViewModel(ISpreadsheetControl control, PivotTable pivotTable, int fieldIndex)
			: base(control, pivotTable) {
			this.fieldIndex = fieldIndex;
			PivotField field = pivotTable.Fields[fieldIndex];
			SortingFieldValues = GetDataFieldNames();
			SortingFieldValues.Insert(0, GetFieldName(fieldIndex));
			SortTypeAscending = field.SortType != PivotFieldSortType.Descending;
			HasSortingByDataField = field.SortByDataFieldIndex >= 0;
			SortingDataFieldIndex = field.SortByDataFieldIndex;
			SortingFieldIndexAscending = GetSortingFieldStringByInt(SortingDataFieldIndex);
			SortingFieldIndexDescending = SortingFieldIndexAscending;
			SortAutomatically = field.SortAutomatically;
			SortByGrandTotal = true;
			Reference = GetReference();
		}
		public ISortOptionsForm SortOptionsForm { get; set; }
		public int FieldIndex { get { return fieldIndex; } }
		public bool SortTypeAscending { get; set; }
		public bool SortTypeDescending { get { return !SortTypeAscending; } set { SortTypeAscending = !value; } }
		// The field's own labels, then the values of each data field.
		public List<string> SortingFieldValues { get; private set; }
		public bool HasSortingByDataField { get; set; }
		public int SortingDataFieldIndex { get; set; }
		public string SortingFieldIndexAscending { get; set; }
		public string SortingFieldIndexDescending { get; set; }
		public bool SortAutomatically { get; set; }
		public bool SortByGrandTotal { get; set; }
		public string Reference { get; set; }
		public CellRange Selection { get; set; }
		public IList<int> ItemReferences { get; set; }
		public int Axis { get; set; }
		public string GetSortingFieldStringByInt(int dataFieldIndex) {
			return dataFieldIndex >= 0 && dataFieldIndex < PivotTable.DataFields.Count ? SortingFieldValues[dataFieldIndex + 1] : SortingFieldValues[0];
		}
		public string GetReference() {
			return GetReference(Selection ?? DocumentModel.ActiveSheet.Selection.ActiveRange);
		}
		public override void ApplyChanges() {
			PivotField field = PivotTable.Fields[fieldIndex];
			field.SortType = SortTypeAscending ? PivotFieldSortType.Ascending : PivotFieldSortType.Descending;
			field.SortByDataFieldIndex = SortingFieldValues.IndexOf(SortTypeAscending ? SortingFieldIndexAscending : SortingFieldIndexDescending) - 1;
			field.SortAutomatically = SortAutomatically;
		}
	}
	public class PivotTableMoreSortOptionsViewModel : PivotChartViewModelBase {
		CellRange selection;
		public PivotTableMoreSortOptionsViewModel(PivotTableSortOptionsViewModel owner)
			: base(owner.Control) {
			SortOptionsForm = owner.SortOptionsForm;
			// The data field chosen in the sort options form's combo box of the current direction.
			SortingDataFieldIndex = owner.SortingFieldValues.IndexOf(owner.SortTypeAscending ? owner.SortingFieldIndexAscending : owner.SortingFieldIndexDescending) - 1;
			HasSortingByDataField = SortingDataFieldIndex >= 0;
			SortAutomatically = owner.SortAutomatically;
			SortByGrandTotal = owner.SortByGrandTotal;
			Reference = owner.Reference;
			selection = owner.Selection;
			ItemReferences = owner.ItemReferences;
			Axis = owner.Axis;
		}
		public ISortOptionsForm SortOptionsForm { get; private set; }
		public bool HasSortingByDataField { get; set; }
		public int SortingDataFieldIndex { get; set; }
		public bool SortAutomatically { get; set; }
		public bool SortByGrandTotal { get; set; }
		public string Reference { get; set; }
		public CellRange Selection {
			get { return selection; }
			set { selection = value; }
		}
		public IList<int> ItemReferences { get; set; }
		public int Axis { get; set; }
		public override bool Validate() {
			return ValidateReference(Reference, true);
		}
		public override void ApplyChanges() {
			SortOptionsForm.Update(this);
		}
	}
	#endregion
}
