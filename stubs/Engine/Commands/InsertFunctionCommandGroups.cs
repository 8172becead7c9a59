/* Stand-in for the engine's function library as the ribbon lists it: the names of the built-in
   functions under each function category's command group. */
using System.Collections.Generic;

namespace DevExpress.SyvoRia.Commands {
	public static class InsertFunctionCommandGroups {
		/// <summary>
		/// Each category names only a handful of its functions here, in a fixed list; Excel's
		/// function library, which these categories follow, holds several dozen financial functions
		/// alone.
		/// </summary>
		static readonly Dictionary<SpreadsheetCommandId, string[]> functionNames = new Dictionary<SpreadsheetCommandId, string[]> {
			{ SpreadsheetCommandId.FunctionsAutoSumCommandGroup, new[] { "SUM", "AVERAGE", "COUNT", "MAX", "MIN" } },
			{ SpreadsheetCommandId.FunctionsFinancialCommandGroup, new[] { "FV", "IPMT", "IRR", "NPER", "NPV", "PMT", "PPMT", "PV", "RATE" } },
			{ SpreadsheetCommandId.FunctionsLogicalCommandGroup, new[] { "AND", "FALSE", "IF", "IFERROR", "NOT", "OR", "TRUE" } },
			{ SpreadsheetCommandId.FunctionsTextCommandGroup, new[] { "CHAR", "CLEAN", "CONCATENATE", "EXACT", "FIND", "LEFT", "LEN", "LOWER", "MID", "PROPER", "REPLACE", "REPT", "RIGHT", "SEARCH", "SUBSTITUTE", "TEXT", "TRIM", "UPPER", "VALUE" } },
			{ SpreadsheetCommandId.FunctionsDateAndTimeCommandGroup, new[] { "DATE", "DATEVALUE", "DAY", "HOUR", "MINUTE", "MONTH", "NOW", "SECOND", "TIME", "TODAY", "WEEKDAY", "YEAR" } },
			{ SpreadsheetCommandId.FunctionsLookupAndReferenceCommandGroup, new[] { "ADDRESS", "CHOOSE", "COLUMN", "COLUMNS", "HLOOKUP", "INDEX", "INDIRECT", "LOOKUP", "MATCH", "OFFSET", "ROW", "ROWS", "VLOOKUP" } },
			{ SpreadsheetCommandId.FunctionsMathAndTrigonometryCommandGroup, new[] { "ABS", "CEILING", "COS", "EXP", "FLOOR", "INT", "LN", "LOG", "MOD", "PI", "POWER", "PRODUCT", "RAND", "ROUND", "SIN", "SQRT", "SUM", "SUMIF", "TAN", "TRUNC" } },
			{ SpreadsheetCommandId.FunctionsStatisticalCommandGroup, new[] { "AVERAGE", "COUNT", "COUNTA", "COUNTIF", "MAX", "MEDIAN", "MIN", "MODE", "STDEV", "VAR" } },
			{ SpreadsheetCommandId.FunctionsEngineeringCommandGroup, new[] { "BIN2DEC", "CONVERT", "DEC2BIN", "DEC2HEX", "DELTA", "HEX2DEC" } },
			{ SpreadsheetCommandId.FunctionsInformationCommandGroup, new[] { "CELL", "ISBLANK", "ISERROR", "ISNUMBER", "ISTEXT", "N", "NA", "TYPE" } },
			{ SpreadsheetCommandId.FunctionsCompatibilityCommandGroup, new[] { "CHIDIST", "FDIST", "NORMDIST", "PERCENTILE", "RANK", "STDEVP" } },
			{ SpreadsheetCommandId.FunctionsWebCommandGroup, new[] { "ENCODEURL", "FILTERXML", "WEBSERVICE" } }
		};
		public static IDictionary<SpreadsheetCommandId, string[]> FunctionNames { get { return functionNames; } }
	}
}
