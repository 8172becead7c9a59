/* Stand-in for the engine's import options (CSV and OpenXML): plain settings that report each change. */
using System.Globalization;
using DevExpress.Utils;

namespace DevExpress.SyvoRia.Import {
	public enum CsvImportCellIndexStrategy {
		Stop,
		Skip
	}
	public enum CsvValueTypeDetectMode {
		Advanced,
		Simple,
		None
	}
	public enum NewlineType {
		Auto,
		CrLf,
		Lf,
		Cr
	}
	public enum CellReferenceStyle {
		Autodetect,
		A1,
		R1C1
	}
	public enum CalculationModeOverride {
		None,
		Automatic,
		Manual
	}
	public abstract class TextDocumentImporterOptionsBase : BaseOptions {
		public const string DefaultStartCellToInsert = "A1";
	}
	public class CsvDocumentImporterOptions : TextDocumentImporterOptionsBase {
		bool autoDetectEncoding = true, clearWorksheetBeforeImport = true, trimBlanks;
		CsvImportCellIndexStrategy cellIndexOutOfRangeStrategy;
		CellReferenceStyle cellReferenceStyle;
		CultureInfo culture = CultureInfo.InvariantCulture;
		char delimiter, textQualifier = '"';
		int maxRowCountToImport = int.MaxValue, maxRowCountToAutoDetectDelimiter = 10, startRowToImport;
		NewlineType newlineType;
		string startCellToInsert = DefaultStartCellToInsert, worksheet = string.Empty;
		CsvValueTypeDetectMode valueTypeDetectMode;
		public bool AutoDetectEncoding { get { return autoDetectEncoding; } set { SetValue(ref autoDetectEncoding, value); } }
		public CsvImportCellIndexStrategy CellIndexOutOfRangeStrategy { get { return cellIndexOutOfRangeStrategy; } set { SetValue(ref cellIndexOutOfRangeStrategy, value); } }
		public CellReferenceStyle CellReferenceStyle { get { return cellReferenceStyle; } set { SetValue(ref cellReferenceStyle, value); } }
		public bool ClearWorksheetBeforeImport { get { return clearWorksheetBeforeImport; } set { SetValue(ref clearWorksheetBeforeImport, value); } }
		public CultureInfo Culture { get { return culture; } set { SetValue(ref culture, value); } }
		public char Delimiter { get { return delimiter; } set { SetValue(ref delimiter, value); } }
		public int MaxRowCountToImport { get { return maxRowCountToImport; } set { SetValue(ref maxRowCountToImport, value); } }
		public int MaxRowCountToAutoDetectDelimiter { get { return maxRowCountToAutoDetectDelimiter; } set { SetValue(ref maxRowCountToAutoDetectDelimiter, value); } }
		public NewlineType NewlineType { get { return newlineType; } set { SetValue(ref newlineType, value); } }
		public string StartCellToInsert { get { return startCellToInsert; } set { SetValue(ref startCellToInsert, value); } }
		public int StartRowToImport { get { return startRowToImport; } set { SetValue(ref startRowToImport, value); } }
		public char TextQualifier { get { return textQualifier; } set { SetValue(ref textQualifier, value); } }
		public bool TrimBlanks { get { return trimBlanks; } set { SetValue(ref trimBlanks, value); } }
		public CsvValueTypeDetectMode ValueTypeDetectMode { get { return valueTypeDetectMode; } set { SetValue(ref valueTypeDetectMode, value); } }
		public string Worksheet { get { return worksheet; } set { SetValue(ref worksheet, value); } }
	}
	public class OpenXmlDocumentImporterOptions : BaseOptions {
		string encryptionPassword = string.Empty;
		CalculationModeOverride overrideCalculationMode;
		public string EncryptionPassword { get { return encryptionPassword; } set { SetValue(ref encryptionPassword, value); } }
		public CalculationModeOverride OverrideCalculationMode { get { return overrideCalculationMode; } set { SetValue(ref overrideCalculationMode, value); } }
	}
}
