/* Stand-in for the engine's CSV importer and exporter: the importer reads a .csv file into one worksheet as
   the CSV import options say; the exporter writes the active sheet's cell texts as comma-separated values. */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Model.NumberFormatting;

namespace DevExpress.SyvoRia.Import {
	public class CsvDocumentImporter {
		const int MaxColumnCount = 16384, MaxRowCount = 1048576;
		static readonly char[] delimiters = { ',', ';', '\t', '|' };
		readonly CsvDocumentImporterOptions options;
		readonly string sheetName;
		readonly Worksheet existingSheet;
		readonly List<List<string>> records = new List<List<string>>();
		// Reads the file at once; without ClearWorksheetBeforeImport the values go over the cells of the sheet of that name.
		public CsvDocumentImporter(CsvDocumentImporterOptions options, DocumentModel documentModel, string fileName) {
			this.options = options;
			sheetName = string.IsNullOrEmpty(options.Worksheet) ? Path.GetFileNameWithoutExtension(fileName) : options.Worksheet;
			existingSheet = options.ClearWorksheetBeforeImport ? null : documentModel.Sheets[sheetName];
			using (StreamReader reader = new StreamReader(fileName, options.AutoDetectEncoding ? Encoding.UTF8 : Encoding.Default, options.AutoDetectEncoding))
				ReadRecords(reader.ReadToEnd());
		}
		void ReadRecords(string text) {
			char delimiter = options.Delimiter != '\0' ? options.Delimiter : DetectDelimiter(text);
			char qualifier = options.TextQualifier;
			List<string> record = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false, wasQuoted = false;
			for (int i = 0; i < text.Length; i++) {
				char c = text[i];
				int newline = 0;
				if (quoted) {
					if (c != qualifier)
						field.Append(c);
					else if (i + 1 < text.Length && text[i + 1] == qualifier)
						field.Append(text[++i]);
					else
						quoted = false;
				}
				else if (c == qualifier && qualifier != '\0' && field.ToString().Trim().Length == 0) {
					field.Clear();
					quoted = wasQuoted = true;
				}
				else if (c == delimiter || (newline = GetNewlineLength(text, i)) > 0) {
					record.Add(GetFieldText(field, wasQuoted));
					field.Clear();
					wasQuoted = false;
					if (c == delimiter)
						continue;
					records.Add(record);
					record = new List<string>();
					i += newline - 1;
				}
				else
					field.Append(c);
			}
			if (field.Length > 0 || record.Count > 0 || wasQuoted) {
				record.Add(GetFieldText(field, wasQuoted));
				records.Add(record);
			}
		}
		string GetFieldText(StringBuilder field, bool quoted) {
			return options.TrimBlanks && !quoted ? field.ToString().Trim() : field.ToString();
		}
		int GetNewlineLength(string text, int index) {
			bool crLf = text[index] == '\r' && index + 1 < text.Length && text[index + 1] == '\n';
			switch (options.NewlineType) {
				case NewlineType.CrLf:
					return crLf ? 2 : 0;
				case NewlineType.Lf:
					return text[index] == '\n' ? 1 : 0;
				case NewlineType.Cr:
					return text[index] == '\r' ? 1 : 0;
			}
			return crLf ? 2 : text[index] == '\n' || text[index] == '\r' ? 1 : 0;
		}
		// The candidate found most often in the first rows.
		char DetectDelimiter(string text) {
			string[] lines = text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
			char result = delimiters[0];
			int best = 0;
			foreach (char candidate in delimiters) {
				int count = 0;
				for (int i = 0; i < lines.Length && i < options.MaxRowCountToAutoDetectDelimiter; i++)
					count += lines[i].Split(candidate).Length - 1;
				if (count > best) {
					best = count;
					result = candidate;
				}
			}
			return result;
		}
		public void Import(DocumentModel documentModel) {
			Worksheet worksheet = existingSheet ?? new Worksheet(documentModel, sheetName);
			documentModel.Sheets.Add(worksheet);
			CellPosition start = GetStartCell();
			int count = Math.Min(records.Count - options.StartRowToImport, options.MaxRowCountToImport);
			for (int i = 0; i < count; i++) {
				List<string> record = records[options.StartRowToImport + i];
				for (int j = 0; j < record.Count; j++) {
					int column = start.Column + j, row = start.Row + i;
					if (column >= MaxColumnCount || row >= MaxRowCount) {
						if (options.CellIndexOutOfRangeStrategy == CsvImportCellIndexStrategy.Stop)
							return;
						continue;
					}
					if (record[j].Length > 0)
						SetValue(worksheet.GetCell(column, row), record[j]);
				}
			}
		}
		CellPosition GetStartCell() {
			CellPosition position;
			string reference = options.StartCellToInsert ?? string.Empty;
			if (options.CellReferenceStyle != CellReferenceStyle.R1C1 && CellPosition.TryParse(reference, out position))
				return position;
			if (options.CellReferenceStyle != CellReferenceStyle.A1) {
				string[] parts = reference.ToUpperInvariant().Split('R', 'C');
				int row, column;
				if (parts.Length == 3 && parts[0].Length == 0 && int.TryParse(parts[1], out row) && int.TryParse(parts[2], out column) && row > 0 && column > 0)
					return new CellPosition(column - 1, row - 1);
			}
			return new CellPosition(0, 0);
		}
		// Simple detection finds numbers and logical values; advanced detection finds dates as well.
		void SetValue(Model.Cell cell, string text) {
			CultureInfo culture = options.Culture ?? CultureInfo.InvariantCulture;
			double number;
			bool boolean;
			if (options.ValueTypeDetectMode == CsvValueTypeDetectMode.None)
				cell.Value = new VariantValue(text);
			else if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, culture, out number))
				cell.Value = new VariantValue(number);
			else if (bool.TryParse(text, out boolean))
				cell.Value = new VariantValue(boolean);
			else if (options.ValueTypeDetectMode == CsvValueTypeDetectMode.Advanced && VariantValue.TryParseDate(text, culture, out number)) {
				cell.FormatInfo.NumberFormatInfo = new Model.NumberFormatInfo(NumberFormat.ShortDateFormatCode);
				cell.Value = new VariantValue(number);
			}
			else
				cell.Value = new VariantValue(text);
		}
	}
	public static class CsvDocumentExporter {
		public static void Export(DocumentModel documentModel, Stream stream) {
			Worksheet worksheet = documentModel.ActiveSheet;
			int lastColumn = -1, lastRow = -1;
			foreach (Model.Cell cell in worksheet.GetExistingCells())
				if (!cell.Value.IsEmpty) {
					lastColumn = Math.Max(lastColumn, cell.Position.Column);
					lastRow = Math.Max(lastRow, cell.Position.Row);
				}
			StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(true));
			for (int row = 0; row <= lastRow; row++) {
				for (int column = 0; column <= lastColumn; column++) {
					ICell cell = worksheet.TryGetCell(column, row);
					string text = cell != null ? cell.Text : string.Empty;
					if (text.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
						text = "\"" + text.Replace("\"", "\"\"") + "\"";
					writer.Write(column > 0 ? "," + text : text);
				}
				writer.Write("\r\n");
			}
			writer.Flush();
		}
	}
}
