/* Stand-in for the engine's view models of the defined name, data validation and function dialogs: each
   holds what its view shows and applies it to the workbook's names, the sheet or the active cell. */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Model.NumberFormatting;

namespace DevExpress.SyvoRia.Forms {
	#region Defined names
	public class DefineNameViewModel : FormViewModel, IReferenceEditViewModel {
		readonly DefinedName definedName;
		string name;
		string reference;
		public DefineNameViewModel(ISpreadsheetControl control, DefinedName definedName)
			: base(control) {
			this.definedName = definedName;
			name = definedName != null ? definedName.Name : string.Empty;
			reference = definedName != null ? definedName.Reference : "=" + ActiveRange.ToString(true, true);
		}
		public string Name { get { return name; } set { SetProperty(ref name, value, "Name"); } }
		public string Reference { get { return reference; } set { SetProperty(ref reference, value, "Reference"); } }
		public override bool Validate() {
			if (!WorkbookDataContext.IsValidIdentifier(name))
				return ShowError("The name that you entered is not valid.");
			DefinedName existing = FindDefinedName(DocumentModel, name);
			if (existing != null && existing != definedName)
				return ShowError("The name that you entered already exists.");
			return !string.IsNullOrEmpty(reference) || ShowError("Enter the cells that the name refers to.");
		}
		public override void ApplyChanges() {
			if (definedName == null)
				DocumentModel.DefinedNames.Add(new DefinedName(name, reference));
			else {
				definedName.Name = name;
				definedName.Reference = reference;
			}
		}
		internal static DefinedName FindDefinedName(DocumentModel documentModel, string name) {
			return documentModel.DefinedNames.Find(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
		}
	}
	// The name manager changes the names at once: new and edited names go through the define name dialog.
	public class NameManagerViewModel : FormViewModel {
		readonly ObservableCollection<DefinedName> definedNames = new ObservableCollection<DefinedName>();
		DefinedName selectedName;
		public NameManagerViewModel(ISpreadsheetControl control)
			: base(control) {
			Refresh();
		}
		public ObservableCollection<DefinedName> DefinedNames { get { return definedNames; } }
		public DefinedName SelectedName { get { return selectedName; } set { SetProperty(ref selectedName, value, "SelectedName"); } }
		public void CreateName() {
			Control.ShowDefineNameForm(new DefineNameViewModel(Control, null));
			Refresh();
		}
		public void EditName() {
			if (selectedName == null)
				return;
			Control.ShowDefineNameForm(new DefineNameViewModel(Control, selectedName));
			Refresh();
		}
		public void DeleteName() {
			DocumentModel.DefinedNames.Remove(selectedName);
			Refresh();
		}
		void Refresh() {
			definedNames.Clear();
			foreach (DefinedName name in DocumentModel.DefinedNames)
				definedNames.Add(name);
		}
	}
	public class CreateDefinedNamesFromSelectionViewModel : FormViewModel {
		bool topRow = true;
		bool leftColumn;
		bool bottomRow;
		bool rightColumn;
		public CreateDefinedNamesFromSelectionViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		public bool TopRow { get { return topRow; } set { SetProperty(ref topRow, value, "TopRow"); } }
		public bool LeftColumn { get { return leftColumn; } set { SetProperty(ref leftColumn, value, "LeftColumn"); } }
		public bool BottomRow { get { return bottomRow; } set { SetProperty(ref bottomRow, value, "BottomRow"); } }
		public bool RightColumn { get { return rightColumn; } set { SetProperty(ref rightColumn, value, "RightColumn"); } }
		// Each label cell of a chosen edge names the rest of its column or row; a label that is already a name
		// is asked to be renamed.
		public override void ApplyChanges() {
			CellRange range = ActiveRange;
			CellPosition topLeft = range.TopLeft, bottomRight = range.BottomRight;
			for (int column = topLeft.Column; column <= bottomRight.Column; column++) {
				if (topRow)
					CreateName(column, topLeft.Row, column, topLeft.Row + 1, column, bottomRight.Row);
				if (bottomRow)
					CreateName(column, bottomRight.Row, column, topLeft.Row, column, bottomRight.Row - 1);
			}
			for (int row = topLeft.Row; row <= bottomRight.Row; row++) {
				if (leftColumn)
					CreateName(topLeft.Column, row, topLeft.Column + 1, row, bottomRight.Column, row);
				if (rightColumn)
					CreateName(bottomRight.Column, row, topLeft.Column, row, bottomRight.Column - 1, row);
			}
		}
		void CreateName(int labelColumn, int labelRow, int firstColumn, int firstRow, int lastColumn, int lastRow) {
			ICell label = ActiveSheet.TryGetCell(labelColumn, labelRow);
			string name = label != null ? label.Text.Trim().Replace(' ', '_') : string.Empty;
			if (firstColumn > lastColumn || firstRow > lastRow || !WorkbookDataContext.IsValidIdentifier(name))
				return;
			if (DefineNameViewModel.FindDefinedName(DocumentModel, name) != null) {
				NameForDefinedNameRequestViewModel request = new NameForDefinedNameRequestViewModel(Control, name);
				if (!Control.ShowNameForDefinedNameRequestForm(request))
					return;
				name = request.Name;
			}
			CellRange range = new CellRange(ActiveSheet, new CellPosition(firstColumn, firstRow), new CellPosition(lastColumn, lastRow));
			DocumentModel.DefinedNames.Add(new DefinedName(name, "=" + range.ToString(true, true)));
		}
	}
	public class NameForDefinedNameRequestViewModel : FormViewModel {
		readonly string oldName;
		string name;
		public NameForDefinedNameRequestViewModel(ISpreadsheetControl control, string oldName)
			: base(control) {
			this.oldName = oldName;
			name = oldName;
		}
		public string Name { get { return name; } set { SetProperty(ref name, value, "Name"); } }
		public string GetOldName() {
			return oldName;
		}
		public override bool Validate() {
			if (!WorkbookDataContext.IsValidIdentifier(name))
				return ShowError("The name that you entered is not valid.");
			return DefineNameViewModel.FindDefinedName(DocumentModel, name) == null || ShowError("The name that you entered already exists.");
		}
	}
	#endregion
	#region Data validation
	public class DataValidationViewModel : FormViewModel, IReferenceEditViewModel {
		readonly CellRange selection;
		readonly DataValidation validation;
		DataValidationType type;
		DataValidationOperator validationOperator;
		string formula1;
		string formula2;
		bool applyToAllCells;
		public DataValidationViewModel(ISpreadsheetControl control)
			: base(control) {
			selection = ActiveRange;
			validation = ActiveSheet.DataValidations.Find(x => x.Range.ContainsCell(ActiveSheet.Selection.ActiveCell));
			if (validation != null) {
				type = validation.Type;
				validationOperator = validation.Operator;
				formula1 = validation.Formula1;
				formula2 = validation.Formula2;
			}
		}
		public Array Types { get { return Enum.GetValues(typeof(DataValidationType)); } }
		public Array Operators { get { return Enum.GetValues(typeof(DataValidationOperator)); } }
		public DataValidationType Type { get { return type; } set { SetProperty(ref type, value, "Type"); } }
		public DataValidationOperator Operator { get { return validationOperator; } set { SetProperty(ref validationOperator, value, "Operator"); } }
		public string Formula1 { get { return formula1; } set { SetProperty(ref formula1, value, "Formula1"); } }
		public string Formula2 { get { return formula2; } set { SetProperty(ref formula2, value, "Formula2"); } }
		// Date and time limits are kept as serial numbers; the view shows them as dates or times.
		public void PrepareDateTimeFormulas() {
			if (type != DataValidationType.Date && type != DataValidationType.Time)
				return;
			Formula1 = ToDateTimeText(formula1);
			Formula2 = ToDateTimeText(formula2);
		}
		string ToDateTimeText(string formula) {
			double serial;
			if (!double.TryParse(formula, NumberStyles.Float, CultureInfo.InvariantCulture, out serial) || !NumberFormat.IsInDateRange(serial))
				return formula;
			return DateTime.FromOADate(serial).ToString(type == DataValidationType.Date ? "d" : "T", DocumentModel.Culture);
		}
		// Applying to all cells with the same settings selects them all, and the changes go to all of them.
		public void SetSelection(bool applyToAllCells) {
			this.applyToAllCells = applyToAllCells && validation != null;
			CellRange range = this.applyToAllCells ? validation.Range : selection;
			ActiveSheet.Selection.SetSelection(range, range.TopLeft);
		}
		public override bool Validate() {
			if (type != DataValidationType.AnyValue && string.IsNullOrEmpty(formula1))
				return ShowError("Enter the value that the cells are checked against.");
			bool twoLimits = validationOperator == DataValidationOperator.Between || validationOperator == DataValidationOperator.NotBetween;
			return !twoLimits || type == DataValidationType.AnyValue || type == DataValidationType.List || type == DataValidationType.Custom || !string.IsNullOrEmpty(formula2) || ShowError("Enter the maximum value.");
		}
		// A list's values, from its source cells or its comma-separated source, are what the cells' list editor offers.
		public override void ApplyChanges() {
			DataValidation target = validation != null && (applyToAllCells || validation.Range.ToString() == selection.ToString()) ? validation : null;
			CellRange range = target != null ? target.Range : selection;
			ActiveSheet.DataValidationLists.RemoveAll(x => x.Range.ToString() == range.ToString());
			if (type == DataValidationType.AnyValue) {
				ActiveSheet.DataValidations.Remove(target);
				return;
			}
			if (target == null) {
				target = new DataValidation() { Range = selection };
				ActiveSheet.DataValidations.Add(target);
			}
			target.Type = type;
			target.Operator = validationOperator;
			target.Formula1 = formula1;
			target.Formula2 = formula2;
			if (type == DataValidationType.List)
				ActiveSheet.DataValidationLists.Add(new DataValidationList(range, GetListValues()));
		}
		List<string> GetListValues() {
			CellRangeBase source = CellRangeBase.TryParse(formula1, DocumentModel.DataContext);
			if (source == null)
				return new List<string>(formula1.Split(','));
			List<string> values = new List<string>();
			CellRange area = source.GetAreaByIndex(0);
			for (int row = area.TopLeft.Row; row <= area.BottomRight.Row; row++)
				for (int column = area.TopLeft.Column; column <= area.BottomRight.Column; column++) {
					ICell cell = area.Worksheet.TryGetCell(column, row);
					values.Add(cell != null ? cell.Text : string.Empty);
				}
			return values;
		}
	}
	#endregion
	#region Functions
	// The functions of the engine's library, by the ribbon's function categories.
	public class InsertFunctionViewModel : FormViewModel {
		const string AllCategory = "All";
		string category = AllCategory;
		string functionName;
		public InsertFunctionViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		public IEnumerable<string> GetFunctionCategories() {
			List<string> categories = new List<string>() { AllCategory };
			foreach (SpreadsheetCommandId id in InsertFunctionCommandGroups.FunctionNames.Keys)
				categories.Add(GetCategoryName(id));
			return categories;
		}
		string GetCategoryName(SpreadsheetCommandId id) {
			return Control.CreateCommand(id).MenuCaption;
		}
		public string Category {
			get { return category; }
			set {
				SetProperty(ref category, value, "Category");
				OnPropertyChanged("Functions");
			}
		}
		public List<string> Functions {
			get {
				SortedSet<string> names = new SortedSet<string>(StringComparer.Ordinal);
				foreach (KeyValuePair<SpreadsheetCommandId, string[]> pair in InsertFunctionCommandGroups.FunctionNames)
					if (category == AllCategory || GetCategoryName(pair.Key) == category)
						names.UnionWith(pair.Value);
				return new List<string>(names);
			}
		}
		public string FunctionName { get { return functionName; } set { SetProperty(ref functionName, value, "FunctionName"); } }
		public override bool Validate() {
			return !string.IsNullOrEmpty(functionName);
		}
		// A function whose arguments are known has them asked for; another is inserted at once.
		public override void ApplyChanges() {
			if (FunctionParameters.Get(functionName).Length > 0)
				Control.ShowFunctionArgumentsForm(new FunctionArgumentsViewModel(Control, functionName));
			else
				GetActiveCell().SetValueFromText("=" + functionName + "()");
		}
	}
	public class FunctionArgumentsViewModel : FormViewModel, IReferenceEditViewModel {
		readonly ObservableCollection<FunctionArgumentViewModel> arguments = new ObservableCollection<FunctionArgumentViewModel>();
		readonly string functionName;
		readonly bool unlimitedArguments;
		public FunctionArgumentsViewModel(ISpreadsheetControl control, string functionName)
			: base(control) {
			this.functionName = functionName;
			string[] parameters = FunctionParameters.Get(functionName);
			// A function whose list ends in ... takes any number of its last argument; another shows all its arguments.
			unlimitedArguments = parameters.Length > 0 && parameters[parameters.Length - 1] == "...";
			for (int i = 0; i < parameters.Length - (unlimitedArguments ? 1 : 0); i++) {
				bool optional = parameters[i].StartsWith("[");
				arguments.Add(new FunctionArgumentViewModel(this, parameters[i].Trim('[', ']'), !optional, !unlimitedArguments || !optional || i == 0 || !parameters[i - 1].StartsWith("[")));
			}
		}
		public string FunctionName { get { return functionName; } }
		public bool UnlimitedArguments { get { return unlimitedArguments; } }
		public ISpreadsheetControl SpreadsheetControl { get { return Control; } }
		public ObservableCollection<FunctionArgumentViewModel> Arguments { get { return arguments; } }
		// Of unlimited arguments, an optional one shows once the one before it has a value, and a next one is
		// added once the last has a value.
		internal void OnArgumentValueChanged(FunctionArgumentViewModel argument) {
			int index = arguments.IndexOf(argument);
			if (string.IsNullOrEmpty(argument.Text))
				return;
			if (index + 1 < arguments.Count)
				arguments[index + 1].IsVisible = true;
			else if (unlimitedArguments) {
				string stem = argument.Name.TrimEnd('0', '1', '2', '3', '4', '5', '6', '7', '8', '9');
				arguments.Add(new FunctionArgumentViewModel(this, stem + (int.Parse(argument.Name.Substring(stem.Length)) + 1), false, true));
			}
		}
		public override void ApplyChanges() {
			List<string> values = new List<string>();
			foreach (FunctionArgumentViewModel argument in arguments)
				if (argument.IsVisible)
					values.Add(argument.Text);
			while (values.Count > 0 && values[values.Count - 1].Length == 0)
				values.RemoveAt(values.Count - 1);
			GetActiveCell().SetValueFromText("=" + functionName + "(" + string.Join(",", values) + ")");
		}
	}
	public class FunctionArgumentViewModel : FormViewModelBase {
		readonly FunctionArgumentsViewModel owner;
		readonly string name;
		readonly bool isRequired;
		bool isVisible;
		object value;
		public FunctionArgumentViewModel(FunctionArgumentsViewModel owner, string name, bool isRequired, bool isVisible) {
			this.owner = owner;
			this.name = name;
			this.isRequired = isRequired;
			this.isVisible = isVisible;
		}
		public string Name { get { return name; } }
		public bool IsRequired { get { return isRequired; } }
		public bool IsVisible {
			get { return isVisible; }
			set {
				if (isVisible == value)
					return;
				isVisible = value;
				OnPropertyChanged("IsVisible");
			}
		}
		public object Value {
			get { return value; }
			set {
				SetValueCore(Convert.ToString(value, CultureInfo.CurrentCulture));
				owner.OnArgumentValueChanged(this);
			}
		}
		internal string Text { get { return Convert.ToString(value, CultureInfo.CurrentCulture); } }
		// An error value typed as an argument, such as #N/A.
		public bool IsInvalidOrError { get { return Text.StartsWith("#"); } }
		public void SetValueCore(string value) {
			this.value = value;
			OnPropertyChanged("Value");
			OnPropertyChanged("ValueOrType");
		}
	}
	// The arguments of the library's functions, as the function arguments dialog asks for them; an optional
	// argument is in brackets, and ... ends the list of a function that takes any number of its last one.
	// FALSE, NOW, NA, PI, RAND, TODAY and TRUE take none.
	static class FunctionParameters {
		static readonly Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) {
			{ "ABS", "number" }, { "AND", "logical1,[logical2],[logical3],..." }, { "AVERAGE", "number1,[number2],[number3],..." },
			{ "CHOOSE", "index_num,value1,[value2],[value3],..." }, { "CONCATENATE", "text1,[text2],[text3],..." }, { "COUNT", "value1,[value2],[value3],..." },
			{ "COUNTA", "value1,[value2],[value3],..." }, { "COUNTIF", "range,criteria" }, { "DATE", "year,month,day" }, { "DAY", "serial_number" },
			{ "FIND", "find_text,within_text,[start_num]" }, { "FV", "rate,nper,pmt,[pv],[type]" }, { "HLOOKUP", "lookup_value,table_array,row_index_num,[range_lookup]" },
			{ "IF", "logical_test,[value_if_true],[value_if_false]" }, { "IFERROR", "value,value_if_error" }, { "INDEX", "array,row_num,[column_num]" },
			{ "INT", "number" }, { "ISBLANK", "value" }, { "ISERROR", "value" }, { "ISNUMBER", "value" }, { "ISTEXT", "value" },
			{ "LEFT", "text,[num_chars]" }, { "LEN", "text" }, { "LOWER", "text" }, { "MATCH", "lookup_value,lookup_array,[match_type]" },
			{ "MAX", "number1,[number2],[number3],..." }, { "MEDIAN", "number1,[number2],[number3],..." }, { "MID", "text,start_num,num_chars" },
			{ "MIN", "number1,[number2],[number3],..." }, { "MOD", "number,divisor" }, { "MONTH", "serial_number" }, { "NOT", "logical" },
			{ "NPV", "rate,value1,[value2],[value3],..." }, { "OR", "logical1,[logical2],[logical3],..." }, { "PMT", "rate,nper,pv,[fv],[type]" },
			{ "POWER", "number,power" }, { "PRODUCT", "number1,[number2],[number3],..." }, { "PV", "rate,nper,pmt,[fv],[type]" },
			{ "RATE", "nper,pmt,pv,[fv],[type],[guess]" }, { "RIGHT", "text,[num_chars]" }, { "ROUND", "number,num_digits" }, { "SQRT", "number" },
			{ "SUM", "number1,[number2],[number3],..." }, { "SUMIF", "range,criteria,[sum_range]" }, { "TRIM", "text" }, { "UPPER", "text" },
			{ "VLOOKUP", "lookup_value,table_array,col_index_num,[range_lookup]" }, { "YEAR", "serial_number" },
			{ "IPMT", "rate,per,nper,pv,[fv],[type]" }, { "IRR", "values,[guess]" }, { "NPER", "rate,pmt,pv,[fv],[type]" }, { "PPMT", "rate,per,nper,pv,[fv],[type]" },
			{ "CHAR", "number" }, { "CLEAN", "text" }, { "EXACT", "text1,text2" }, { "PROPER", "text" }, { "REPLACE", "old_text,start_num,num_chars,new_text" },
			{ "REPT", "text,number_times" }, { "SEARCH", "find_text,within_text,[start_num]" }, { "SUBSTITUTE", "text,old_text,new_text,[instance_num]" },
			{ "TEXT", "value,format_text" }, { "VALUE", "text" }, { "DATEVALUE", "date_text" }, { "HOUR", "serial_number" }, { "MINUTE", "serial_number" },
			{ "SECOND", "serial_number" }, { "TIME", "hour,minute,second" }, { "WEEKDAY", "serial_number,[return_type]" },
			{ "ADDRESS", "row_num,column_num,[abs_num],[a1],[sheet_text]" }, { "COLUMN", "[reference]" }, { "COLUMNS", "array" }, { "INDIRECT", "ref_text,[a1]" },
			{ "LOOKUP", "lookup_value,lookup_vector,[result_vector]" }, { "OFFSET", "reference,rows,cols,[height],[width]" }, { "ROW", "[reference]" }, { "ROWS", "array" },
			{ "CEILING", "number,significance" }, { "COS", "number" }, { "EXP", "number" }, { "FLOOR", "number,significance" }, { "LN", "number" },
			{ "LOG", "number,[base]" }, { "SIN", "number" }, { "TAN", "number" }, { "TRUNC", "number,[num_digits]" },
			{ "MODE", "number1,[number2],[number3],..." }, { "STDEV", "number1,[number2],[number3],..." }, { "VAR", "number1,[number2],[number3],..." },
			{ "BIN2DEC", "number" }, { "CONVERT", "number,from_unit,to_unit" }, { "DEC2BIN", "number,[places]" }, { "DEC2HEX", "number,[places]" },
			{ "DELTA", "number1,[number2]" }, { "HEX2DEC", "number" }, { "CELL", "info_type,[reference]" }, { "N", "value" }, { "TYPE", "value" },
			{ "CHIDIST", "x,deg_freedom" }, { "FDIST", "x,deg_freedom1,deg_freedom2" }, { "NORMDIST", "x,mean,standard_dev,cumulative" },
			{ "PERCENTILE", "array,k" }, { "RANK", "number,ref,[order]" }, { "STDEVP", "number1,[number2],[number3],..." },
			{ "ENCODEURL", "text" }, { "FILTERXML", "xml,xpath" }, { "WEBSERVICE", "url" }
		};
		internal static string[] Get(string functionName) {
			string list;
			return parameters.TryGetValue(functionName ?? string.Empty, out list) ? list.Split(',') : new string[0];
		}
	}
	#endregion
}
