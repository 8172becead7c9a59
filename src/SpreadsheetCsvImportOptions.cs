/*
 * Exposes the settings of a CSV document importer options object as WPF dependency properties, so
 * they can be set in XAML, styled or bound, and keeps them in step with that object in both
 * directions. A change to any dependency property runs its changed callback, which hands a
 * one-line assignment to the base class's UpdateSourceProperty to write the value into Source.
 * UpdateSourceProperties copies into Source only the values that differ from their registered
 * defaults. UpdateAllProperties pulls every value back from Source, and UpdateProperty refreshes a
 * single dependency property by its member name in Source.
 */
namespace DevExpress.Garsator.Spreadsheet {
	using System.Windows.Controls;
	using System.Windows;
	using System.Windows.Markup;
	using System.Windows.Media.Animation;
	using System.Windows.Threading;
	using DevExpress.Garsator.Core.Commands;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Bars;
	using System.Globalization;
	using DevExpress.Data;
	using DevExpress.Garsator.Docking;
	/// <summary>
	/// The generic argument makes Source the CsvDocumentImporterOptions instance being wrapped;
	/// each of the fifteen dependency properties below mirrors one member of it, with WorksheetName
	/// mapped to Source.Worksheet.
	/// </summary>
	public class SpreadsheetCsvImportOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.Import.CsvDocumentImporterOptions> { 
		/// <summary>
		/// Static identifiers for the registered dependency properties, one per mirrored option;
		/// they are the keys used by GetValue, SetValue, SetCurrentValue and GetDefaultValue
		/// throughout the class.
		/// </summary>
		public static readonly DependencyProperty AutoDetectEncodingProperty;
		public static readonly DependencyProperty CellIndexOutOfRangeStrategyProperty;
		public static readonly DependencyProperty CellReferenceStyleProperty;
		public static readonly DependencyProperty ClearWorksheetBeforeImportProperty;
		public static readonly DependencyProperty CultureProperty;
		public static readonly DependencyProperty DelimiterProperty;
		public static readonly DependencyProperty MaxRowCountToImportProperty;
		public static readonly DependencyProperty MaxRowCountToAutoDetectDelimiterProperty;
		public static readonly DependencyProperty NewlineTypeProperty;
		public static readonly DependencyProperty StartCellToInsertProperty;
		public static readonly DependencyProperty StartRowToImportProperty;
		public static readonly DependencyProperty TextQualifierProperty;
		public static readonly DependencyProperty TrimBlanksProperty;
		public static readonly DependencyProperty ValueTypeDetectModeProperty;
		public static readonly DependencyProperty WorksheetNameProperty;
		/// <summary>
		/// Registers every property with a default value and a changed callback. The defaults given
		/// here also decide what UpdateSourceProperties writes, because it compares each current
		/// value against GetDefaultValue, so changing a default here changes which values reach
		/// Source.
		/// </summary>
		static SpreadsheetCsvImportOptions() {
			var ownerType = typeof(SpreadsheetCsvImportOptions);
			// WPF invokes the callback only when the effective value actually changes, so
			// assigning the value it already holds does not reach Source; the lambda casts d to
			// this class to reach the instance handler.
			AutoDetectEncodingProperty = DependencyProperty.Register("AutoDetectEncoding", typeof(bool), ownerType, new FrameworkPropertyMetadata(true,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnAutoDetectEncodingChanged((bool)e.NewValue); })));
			CellIndexOutOfRangeStrategyProperty = DependencyProperty.Register("CellIndexOutOfRangeStrategy", typeof(DevExpress.SyvoRia.Import.CsvImportCellIndexStrategy), ownerType, new FrameworkPropertyMetadata(default(DevExpress.SyvoRia.Import.CsvImportCellIndexStrategy),
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnCellIndexOutOfRangeStrategyChanged((DevExpress.SyvoRia.Import.CsvImportCellIndexStrategy)e.NewValue); })));
			CellReferenceStyleProperty = DependencyProperty.Register("CellReferenceStyle", typeof(DevExpress.SyvoRia.Import.CellReferenceStyle), ownerType, new FrameworkPropertyMetadata(DevExpress.SyvoRia.Import.CellReferenceStyle.Autodetect,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnCellReferenceStyleChanged((DevExpress.SyvoRia.Import.CellReferenceStyle)e.NewValue); })));
			ClearWorksheetBeforeImportProperty = DependencyProperty.Register("ClearWorksheetBeforeImport", typeof(bool), ownerType, new FrameworkPropertyMetadata(true,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnClearWorksheetBeforeImportChanged((bool)e.NewValue); })));
			// The default is the CultureInfo.InvariantCulture instance; UpdateSourceProperties
			// compares CultureInfo with !=, which is a reference comparison for this type, so any
			// other CultureInfo instance counts as changed and is copied.
			CultureProperty = DependencyProperty.Register("Culture", typeof(CultureInfo), ownerType, new FrameworkPropertyMetadata(CultureInfo.InvariantCulture,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnCultureChanged((CultureInfo)e.NewValue); })));
			// The default Delimiter is the null character; any other character, for example ';',
			// differs from it and is written to Source by UpdateSourceProperties.
			DelimiterProperty = DependencyProperty.Register("Delimiter", typeof(char), ownerType, new FrameworkPropertyMetadata('\0',
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnDelimiterChanged((char)e.NewValue); })));
			// int.MaxValue as the default places no practical cap on the row count, and a value
			// left there is never written by UpdateSourceProperties.
			MaxRowCountToImportProperty = DependencyProperty.Register("MaxRowCountToImport", typeof(int), ownerType, new FrameworkPropertyMetadata(int.MaxValue,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnMaxRowCountToImportChanged((int)e.NewValue); })));
			// Default of 10 rows for MaxRowCountToAutoDetectDelimiter; setting it to 10 explicitly
			// is indistinguishable from leaving it unset when UpdateSourceProperties runs.
			MaxRowCountToAutoDetectDelimiterProperty = DependencyProperty.Register("MaxRowCountToAutoDetectDelimiter", typeof(int), ownerType, new FrameworkPropertyMetadata(10,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnMaxRowCountToAutoDetectDelimiterChanged((int)e.NewValue); })));
			NewlineTypeProperty = DependencyProperty.Register("NewlineType", typeof(DevExpress.SyvoRia.Import.NewlineType), ownerType, new FrameworkPropertyMetadata(DevExpress.SyvoRia.Import.NewlineType.Auto,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnNewlineTypeChanged((DevExpress.SyvoRia.Import.NewlineType)e.NewValue); })));
			// The default start cell is taken from the library constant
			// TextDocumentImporterOptionsBase.DefaultStartCellToInsert, so the wrapper's default
			// and the comparison in UpdateSourceProperties follow that constant.
			StartCellToInsertProperty = DependencyProperty.Register("StartCellToInsert", typeof(string), ownerType, new FrameworkPropertyMetadata(DevExpress.SyvoRia.Import.TextDocumentImporterOptionsBase.DefaultStartCellToInsert,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnStartCellToInsertChanged((string)e.NewValue); })));
			StartRowToImportProperty = DependencyProperty.Register("StartRowToImport", typeof(int), ownerType, new FrameworkPropertyMetadata(0,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnStartRowToImportChanged((int)e.NewValue); })));
			// Default text qualifier is the double-quote character.
			TextQualifierProperty = DependencyProperty.Register("TextQualifier", typeof(char), ownerType, new FrameworkPropertyMetadata('\"',
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnTextQualifierChanged((char)e.NewValue); })));
			TrimBlanksProperty = DependencyProperty.Register("TrimBlanks", typeof(bool), ownerType, new FrameworkPropertyMetadata(false,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnTrimBlanksChanged((bool)e.NewValue); })));
			ValueTypeDetectModeProperty = DependencyProperty.Register("ValueTypeDetectMode", typeof(DevExpress.SyvoRia.Import.CsvValueTypeDetectMode), ownerType, new FrameworkPropertyMetadata(default(DevExpress.SyvoRia.Import.CsvValueTypeDetectMode),
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnValueTypeDetectModeChanged((DevExpress.SyvoRia.Import.CsvValueTypeDetectMode)e.NewValue); })));
			// Default worksheet name is string.Empty; the property maps to Source.Worksheet, not
			// to a member called WorksheetName.
			WorksheetNameProperty = DependencyProperty.Register("WorksheetName", typeof(string), ownerType, new FrameworkPropertyMetadata(string.Empty,
				new PropertyChangedCallback((d, e) => { ((SpreadsheetCsvImportOptions)d).OnWorksheetNameChanged((string)e.NewValue); })));
		}
		/// <summary>
		/// The CLR wrappers only call GetValue and SetValue; the XAML loader and bindings can set
		/// the property without passing through them, which is why syncing with Source happens in
		/// the changed callbacks and not in these setters.
		/// </summary>
		public bool AutoDetectEncoding {
			get { return (bool)GetValue(AutoDetectEncodingProperty); }
			set { SetValue(AutoDetectEncodingProperty, value); }
		}
		public DevExpress.SyvoRia.Import.CsvImportCellIndexStrategy CellIndexOutOfRangeStrategy {
			get { return (DevExpress.SyvoRia.Import.CsvImportCellIndexStrategy)GetValue(CellIndexOutOfRangeStrategyProperty); }
			set { SetValue(CellIndexOutOfRangeStrategyProperty, value); }
		}
		public DevExpress.SyvoRia.Import.CellReferenceStyle CellReferenceStyle {
			get { return (DevExpress.SyvoRia.Import.CellReferenceStyle)GetValue(CellReferenceStyleProperty); }
			set { SetValue(CellReferenceStyleProperty, value); }
		}
		public bool ClearWorksheetBeforeImport {
			get { return (bool)GetValue(ClearWorksheetBeforeImportProperty); }
			set { SetValue(ClearWorksheetBeforeImportProperty, value); }
		}
		public CultureInfo Culture {
			get { return (CultureInfo)GetValue(CultureProperty); }
			set { SetValue(CultureProperty, value); }
		}
		public char Delimiter {
			get { return (char)GetValue(DelimiterProperty); }
			set { SetValue(DelimiterProperty, value); }
		}
		public int MaxRowCountToImport {
			get { return (int)GetValue(MaxRowCountToImportProperty); }
			set { SetValue(MaxRowCountToImportProperty, value); }
		}
		public int MaxRowCountToAutoDetectDelimiter {
			get { return (int)GetValue(MaxRowCountToAutoDetectDelimiterProperty); }
			set { SetValue(MaxRowCountToAutoDetectDelimiterProperty, value); }
		}
		public DevExpress.SyvoRia.Import.NewlineType NewlineType {
			get { return (DevExpress.SyvoRia.Import.NewlineType)GetValue(NewlineTypeProperty); }
			set { SetValue(NewlineTypeProperty, value); }
		}
		public string StartCellToInsert {
			get { return (string)GetValue(StartCellToInsertProperty); }
			set { SetValue(StartCellToInsertProperty, value); }
		}
		public int StartRowToImport {
			get { return (int)GetValue(StartRowToImportProperty); }
			set { SetValue(StartRowToImportProperty, value); }
		}
		public char TextQualifier {
			get { return (char)GetValue(TextQualifierProperty); }
			set { SetValue(TextQualifierProperty, value); }
		}
		public bool TrimBlanks {
			get { return (bool)GetValue(TrimBlanksProperty); }
			set { SetValue(TrimBlanksProperty, value); }
		}
		public DevExpress.SyvoRia.Import.CsvValueTypeDetectMode ValueTypeDetectMode {
			get { return (DevExpress.SyvoRia.Import.CsvValueTypeDetectMode)GetValue(ValueTypeDetectModeProperty); }
			set { SetValue(ValueTypeDetectModeProperty, value); }
		}
		public string WorksheetName {
			get { return (string)GetValue(WorksheetNameProperty); }
			set { SetValue(WorksheetNameProperty, value); }
		}
		/// <summary>
		/// Each handler wraps a single assignment to Source in a lambda and passes it to
		/// UpdateSourceProperty in the base class instead of writing to Source directly.
		/// </summary>
		void OnAutoDetectEncodingChanged(bool value) {
			UpdateSourceProperty(() => {
				Source.AutoDetectEncoding = value;
			});
		}
		void OnCellIndexOutOfRangeStrategyChanged(DevExpress.SyvoRia.Import.CsvImportCellIndexStrategy value) {
			UpdateSourceProperty(() => {
				Source.CellIndexOutOfRangeStrategy = value;
			});
		}
		void OnCellReferenceStyleChanged(DevExpress.SyvoRia.Import.CellReferenceStyle value) {
			UpdateSourceProperty(() => {
				Source.CellReferenceStyle = value;
			});
		}
		void OnClearWorksheetBeforeImportChanged(bool value) {
			UpdateSourceProperty(() => {
				Source.ClearWorksheetBeforeImport = value;
			});
		}
		/// <summary>
		/// The CultureInfo reference is passed to Source as is; a null set on the dependency
		/// property is forwarded unchanged.
		/// </summary>
		void OnCultureChanged(CultureInfo value) {
			UpdateSourceProperty(() => {
				Source.Culture = value;
			});
		}
		void OnDelimiterChanged(char value) {
			UpdateSourceProperty(() => {
				Source.Delimiter = value;
			});
		}
		void OnMaxRowCountToImportChanged(int value) {
			UpdateSourceProperty(() => {
				Source.MaxRowCountToImport = value;
			});
		}
		void OnMaxRowCountToAutoDetectDelimiterChanged(int value) {
			UpdateSourceProperty(() => {
				Source.MaxRowCountToAutoDetectDelimiter = value;
			});
		}
		void OnNewlineTypeChanged(DevExpress.SyvoRia.Import.NewlineType value) {
			UpdateSourceProperty(() => {
				Source.NewlineType = value;
			});
		}
		/// <summary>
		/// The start cell string is handed over unparsed; this class does no validation of its
		/// format.
		/// </summary>
		void OnStartCellToInsertChanged(string value) {
			UpdateSourceProperty(() => {
				Source.StartCellToInsert = value;
			});
		}
		void OnStartRowToImportChanged(int value) {
			UpdateSourceProperty(() => {
				Source.StartRowToImport = value;
			});
		}
		void OnTextQualifierChanged(char value) {
			UpdateSourceProperty(() => {
				Source.TextQualifier = value;
			});
		}
		void OnTrimBlanksChanged(bool value) {
			UpdateSourceProperty(() => {
				Source.TrimBlanks = value;
			});
		}
		void OnValueTypeDetectModeChanged(DevExpress.SyvoRia.Import.CsvValueTypeDetectMode value) {
			UpdateSourceProperty(() => {
				Source.ValueTypeDetectMode = value;
			});
		}
		/// <summary>
		/// The dependency property is named WorksheetName, but the value is written to
		/// Source.Worksheet.
		/// </summary>
		void OnWorksheetNameChanged(string value) {
			UpdateSourceProperty(() => {
				Source.Worksheet = value;
			});
		}
		/// <summary>
		/// Writes into Source only the properties whose current value differs from the default
		/// registered in the static constructor; properties left at their defaults are skipped, so
		/// Source keeps whatever it already holds for them. Example: Delimiter set to ',' differs
		/// from the null-character default and is copied, while TrimBlanks left at false is not
		/// touched.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(AutoDetectEncoding != ((bool)GetDefaultValue(AutoDetectEncodingProperty)))
				Source.AutoDetectEncoding = AutoDetectEncoding;
			if(CellIndexOutOfRangeStrategy != ((DevExpress.SyvoRia.Import.CsvImportCellIndexStrategy)GetDefaultValue(CellIndexOutOfRangeStrategyProperty)))
				Source.CellIndexOutOfRangeStrategy = CellIndexOutOfRangeStrategy;
			if(CellReferenceStyle != ((DevExpress.SyvoRia.Import.CellReferenceStyle)GetDefaultValue(CellReferenceStyleProperty)))
				Source.CellReferenceStyle = CellReferenceStyle;
			if(ClearWorksheetBeforeImport != ((bool)GetDefaultValue(ClearWorksheetBeforeImportProperty)))
				Source.ClearWorksheetBeforeImport = ClearWorksheetBeforeImport;
			// Reference comparison: a CultureInfo object other than the exact InvariantCulture
			// instance passes this test even if it describes the same culture.
			if(Culture != ((CultureInfo)GetDefaultValue(CultureProperty)))
				Source.Culture = Culture;
			if(Delimiter != ((char)GetDefaultValue(DelimiterProperty)))
				Source.Delimiter = Delimiter;
			if(MaxRowCountToImport != ((int)GetDefaultValue(MaxRowCountToImportProperty)))
				Source.MaxRowCountToImport = MaxRowCountToImport;
			if(MaxRowCountToAutoDetectDelimiter != ((int)GetDefaultValue(MaxRowCountToAutoDetectDelimiterProperty)))
				Source.MaxRowCountToAutoDetectDelimiter = MaxRowCountToAutoDetectDelimiter;
			if(NewlineType != ((DevExpress.SyvoRia.Import.NewlineType)GetDefaultValue(NewlineTypeProperty)))
				Source.NewlineType = NewlineType;
			// String != compares contents, so a start cell equal to the library default is skipped
			// even if it was assigned explicitly.
			if(StartCellToInsert != ((string)GetDefaultValue(StartCellToInsertProperty)))
				Source.StartCellToInsert = StartCellToInsert;
			if(StartRowToImport != ((int)GetDefaultValue(StartRowToImportProperty)))
				Source.StartRowToImport = StartRowToImport;
			if(TextQualifier != ((char)GetDefaultValue(TextQualifierProperty)))
				Source.TextQualifier = TextQualifier;
			if(TrimBlanks != ((bool)GetDefaultValue(TrimBlanksProperty)))
				Source.TrimBlanks = TrimBlanks;
			if(ValueTypeDetectMode != ((DevExpress.SyvoRia.Import.CsvValueTypeDetectMode)GetDefaultValue(ValueTypeDetectModeProperty)))
				Source.ValueTypeDetectMode = ValueTypeDetectMode;
			// Empty WorksheetName matches the default and is skipped; any other name is copied to
			// Source.Worksheet.
			if(WorksheetName != ((string)GetDefaultValue(WorksheetNameProperty)))
				Source.Worksheet = WorksheetName;
		}
		/// <summary>
		/// Sets one dependency property from a value, keyed by the member name used in Source.
		/// SetCurrentValue changes the effective value without replacing a local value or binding
		/// set on the property, and its changed callback still fires, so the value also flows
		/// through UpdateSourceProperty. The names are distinct, so at most one branch matches; an
		/// unrecognised name changes nothing.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			// value is passed as object; SetCurrentValue needs it to be of the registered type,
			// here bool, or it is rejected.
			if(propertyName == "AutoDetectEncoding") this.SetCurrentValue(AutoDetectEncodingProperty, value);
			if(propertyName == "CellIndexOutOfRangeStrategy") this.SetCurrentValue(CellIndexOutOfRangeStrategyProperty, value);
			if(propertyName == "CellReferenceStyle") this.SetCurrentValue(CellReferenceStyleProperty, value);
			if(propertyName == "ClearWorksheetBeforeImport") this.SetCurrentValue(ClearWorksheetBeforeImportProperty, value);
			if(propertyName == "Culture") this.SetCurrentValue(CultureProperty, value);
			if(propertyName == "Delimiter") this.SetCurrentValue(DelimiterProperty, value);
			if(propertyName == "MaxRowCountToImport") this.SetCurrentValue(MaxRowCountToImportProperty, value);
			if(propertyName == "MaxRowCountToAutoDetectDelimiter") this.SetCurrentValue(MaxRowCountToAutoDetectDelimiterProperty, value);
			if(propertyName == "NewlineType") this.SetCurrentValue(NewlineTypeProperty, value);
			if(propertyName == "StartCellToInsert") this.SetCurrentValue(StartCellToInsertProperty, value);
			if(propertyName == "StartRowToImport") this.SetCurrentValue(StartRowToImportProperty, value);
			if(propertyName == "TextQualifier") this.SetCurrentValue(TextQualifierProperty, value);
			if(propertyName == "TrimBlanks") this.SetCurrentValue(TrimBlanksProperty, value);
			if(propertyName == "ValueTypeDetectMode") this.SetCurrentValue(ValueTypeDetectModeProperty, value);
			// Matched on "Worksheet", the name of the member in Source, but it sets
			// WorksheetNameProperty.
			if(propertyName == "Worksheet") this.SetCurrentValue(WorksheetNameProperty, value);
		}
		/// <summary>
		/// Pulls every value from Source into the dependency properties through the public setters.
		/// Unlike UpdateProperty, this uses SetValue, so each value becomes a local value; each
		/// assignment that changes a value triggers its callback, which passes the same value back
		/// through UpdateSourceProperty.
		/// </summary>
		protected override void UpdateAllProperties() {
			AutoDetectEncoding = Source.AutoDetectEncoding;
			CellIndexOutOfRangeStrategy = Source.CellIndexOutOfRangeStrategy;
			CellReferenceStyle = Source.CellReferenceStyle;
			ClearWorksheetBeforeImport = Source.ClearWorksheetBeforeImport;
			// The Culture reference from Source is stored directly; if it is a different instance
			// from InvariantCulture, a later UpdateSourceProperties call will copy it back to
			// Source.
			Culture = Source.Culture;
			Delimiter = Source.Delimiter;
			MaxRowCountToImport = Source.MaxRowCountToImport;
			MaxRowCountToAutoDetectDelimiter = Source.MaxRowCountToAutoDetectDelimiter;
			NewlineType = Source.NewlineType;
			StartCellToInsert = Source.StartCellToInsert;
			StartRowToImport = Source.StartRowToImport;
			TextQualifier = Source.TextQualifier;
			TrimBlanks = Source.TrimBlanks;
			ValueTypeDetectMode = Source.ValueTypeDetectMode;
			// Source.Worksheet feeds the WorksheetName dependency property, mirroring the mapping
			// used in OnWorksheetNameChanged and UpdateProperty.
			WorksheetName = Source.Worksheet;
		}
	}
}
