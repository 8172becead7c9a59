/* Stand-in for the engine's OpenXML (.xlsx) importer and exporter: NPOI reads and writes the file,
   decrypting a password-encrypted one; sheet names, cell values, number formats, fonts, fills, borders,
   alignment, column widths, row heights and merged cells pass between it and the plain model. The rest is
   skipped. */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia.Model;
using NPOI.POIFS.Crypt;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;
using ICell = NPOI.SS.UserModel.ICell;

namespace DevExpress.SyvoRia.Import {
	public static class OpenXmlDocumentImporter {
		static readonly FontUnderlineType[] underlines = { FontUnderlineType.None, FontUnderlineType.Single, FontUnderlineType.Double, FontUnderlineType.SingleAccounting, FontUnderlineType.DoubleAccounting };
		// Returns null when the file is encrypted and the password does not open it.
		public static XSSFWorkbook Open(string fileName, string password, out bool encrypted) {
			byte[] bytes = File.ReadAllBytes(fileName);
			encrypted = POIFSFileSystem.HasPOIFSHeader(bytes);
			if (!encrypted)
				return new XSSFWorkbook(new MemoryStream(bytes));
			POIFSFileSystem fileSystem = new POIFSFileSystem(new MemoryStream(bytes));
			Decryptor decryptor = Decryptor.GetInstance(new EncryptionInfo(fileSystem));
			if (!decryptor.VerifyPassword(password ?? string.Empty))
				return null;
			using (Stream package = decryptor.GetDataStream(fileSystem))
				return new XSSFWorkbook(package);
		}
		public static void Import(XSSFWorkbook workbook, DocumentModel documentModel, string encryptionPassword) {
			documentModel.EncryptionPassword = encryptionPassword;
			for (int i = 0; i < workbook.NumberOfSheets; i++) {
				XSSFSheet sheet = workbook.GetSheetAt(i) as XSSFSheet;
				if (sheet == null || sheet is XSSFChartSheet)
					continue;
				Worksheet worksheet = new Worksheet(documentModel, sheet.SheetName);
				documentModel.Sheets.Add(worksheet);
				if (i == workbook.ActiveSheetIndex)
					documentModel.ActiveSheetIndex = documentModel.Sheets.Count - 1;
				int lastColumn = -1;
				foreach (IRow row in sheet) {
					if (row.Height != sheet.DefaultRowHeight)
						worksheet.SetRowHeight(row.RowNum, row.HeightInPoints * 96 / 72);
					foreach (ICell cell in row) {
						Model.Cell target = worksheet.GetCell(cell.ColumnIndex, cell.RowIndex);
						target.Value = GetValue(cell);
						ImportFormat((XSSFCellStyle)cell.CellStyle, target.FormatInfo);
						lastColumn = Math.Max(lastColumn, cell.ColumnIndex);
					}
				}
				for (int column = 0; column <= lastColumn; column++)
					if (sheet.GetColumnHelper().GetColumn(column, false) != null)
						worksheet.SetColumnWidth(column, Math.Round(sheet.GetColumnWidth(column) / 256.0 * 7));
				foreach (CellRangeAddress region in sheet.MergedRegions)
					worksheet.MergedCells.Add(new CellRange(worksheet, new CellPosition(region.FirstColumn, region.FirstRow), new CellPosition(region.LastColumn, region.LastRow)));
			}
		}
		static VariantValue GetValue(ICell cell) {
			// Formula cells give only their cached result, so the formula itself is not kept, and
			// error cells become empty values here, unlike the engine, which loads both formulas
			// and error values from the file.
			CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
			if (type == CellType.Numeric)
				return new VariantValue(cell.NumericCellValue);
			if (type == CellType.Boolean)
				return new VariantValue(cell.BooleanCellValue);
			if (type == CellType.String)
				return new VariantValue(cell.StringCellValue);
			return VariantValue.Empty;
		}
		static void ImportFormat(XSSFCellStyle style, CellFormat format) {
			format.NumberFormatInfo = new NumberFormatInfo(style.GetDataFormatString() ?? Model.NumberFormatting.NumberFormat.GeneralFormatCode);
			XSSFFont font = style.GetFont();
			format.Font.Name = font.FontName;
			format.Font.Size = (float)font.FontHeightInPoints;
			format.Font.Bold = font.IsBold;
			format.Font.Italic = font.IsItalic;
			format.Font.StrikeThrough = font.IsStrikeout;
			format.Font.Underline = (XlUnderlineType)Math.Max(0, Array.IndexOf(underlines, font.Underline));
			format.Font.Superscript = font.TypeOffset == FontSuperScript.Super;
			format.Font.Subscript = font.TypeOffset == FontSuperScript.Sub;
			format.Font.Color = GetColor(font.GetXSSFColor());
			format.Fill.PatternType = (XlPatternType)(int)style.FillPattern;
			format.Fill.ForeColor = GetColor(style.FillForegroundXSSFColor);
			format.Fill.BackColor = GetColor(style.FillBackgroundXSSFColor);
			ImportBorder(format.Borders.Left, style.BorderLeft, style.LeftBorderXSSFColor);
			ImportBorder(format.Borders.Right, style.BorderRight, style.RightBorderXSSFColor);
			ImportBorder(format.Borders.Top, style.BorderTop, style.TopBorderXSSFColor);
			ImportBorder(format.Borders.Bottom, style.BorderBottom, style.BottomBorderXSSFColor);
			format.Alignment.Horizontal = (XlHorizontalAlignment)(int)style.Alignment;
			format.Alignment.Vertical = style.VerticalAlignment == VerticalAlignment.None ? XlVerticalAlignment.Bottom : (XlVerticalAlignment)(int)style.VerticalAlignment;
			format.Alignment.WrapText = style.WrapText;
			format.Alignment.Indent = style.Indention;
			format.Alignment.TextRotation = style.Rotation;
			format.Locked = style.IsLocked;
		}
		static void ImportBorder(BorderLine line, BorderStyle style, XSSFColor color) {
			line.LineStyle = (XlBorderLineStyle)(int)style;
			line.Color = GetColor(color);
		}
		static Color GetColor(XSSFColor color) {
			byte[] rgb = color != null ? color.GetRgbWithTint() : null;
			return rgb != null && rgb.Length >= 3 ? Color.FromArgb(rgb[rgb.Length - 3], rgb[rgb.Length - 2], rgb[rgb.Length - 1]) : Color.Empty;
		}
		internal static FontUnderlineType GetUnderline(XlUnderlineType underline) {
			return underlines[(int)underline];
		}
	}
	public static class OpenXmlDocumentExporter {
		// Writes the workbook, encrypted when the document has a password.
		public static void Export(DocumentModel documentModel, Stream stream) {
			XSSFWorkbook workbook = new XSSFWorkbook();
			Dictionary<string, ICellStyle> styles = new Dictionary<string, ICellStyle>();
			foreach (Worksheet worksheet in documentModel.Sheets) {
				XSSFSheet sheet = (XSSFSheet)workbook.CreateSheet(worksheet.Name);
				int lastColumn = -1, lastRow = -1;
				foreach (Model.Cell cell in worksheet.GetExistingCells()) {
					IRow row = sheet.GetRow(cell.Position.Row) ?? sheet.CreateRow(cell.Position.Row);
					ICell target = row.CreateCell(cell.Position.Column);
					SetValue(target, cell.Value);
					target.CellStyle = GetStyle(workbook, styles, cell.FormatInfo);
					lastColumn = Math.Max(lastColumn, cell.Position.Column);
					lastRow = Math.Max(lastRow, cell.Position.Row);
				}
				for (int column = 0; column <= lastColumn; column++)
					if (worksheet.GetColumnWidth(column) != Worksheet.DefaultColumnWidthInPixels)
						sheet.SetColumnWidth(column, (int)Math.Min(255 * 256, Math.Round(worksheet.GetColumnWidth(column) / 7 * 256)));
				for (int row = 0; row <= lastRow; row++)
					if (worksheet.GetRowHeight(row) != Worksheet.DefaultRowHeightInPixels)
						(sheet.GetRow(row) ?? sheet.CreateRow(row)).HeightInPoints = (float)(worksheet.GetRowHeight(row) * 72 / 96);
				foreach (CellRange range in worksheet.MergedCells)
					sheet.AddMergedRegion(new CellRangeAddress(range.TopLeft.Row, range.BottomRight.Row, range.TopLeft.Column, range.BottomRight.Column));
			}
			if (documentModel.ActiveSheetIndex < workbook.NumberOfSheets)
				workbook.SetActiveSheet(documentModel.ActiveSheetIndex);
			if (string.IsNullOrEmpty(documentModel.EncryptionPassword)) {
				workbook.Write(stream, true);
				return;
			}
			MemoryStream package = new MemoryStream();
			workbook.Write(package, true);
			AgileEncryptor.Encrypt(package.ToArray(), documentModel.EncryptionPassword, stream);
		}
		static void SetValue(ICell cell, VariantValue value) {
			if (value.Type == VariantValueType.Numeric)
				cell.SetCellValue(value.NumericValue);
			else if (value.Type == VariantValueType.Boolean)
				cell.SetCellValue(value.BooleanValue);
			else if (value.Type == VariantValueType.InlineText)
				cell.SetCellValue(value.InlineTextValue);
		}
		static ICellStyle GetStyle(XSSFWorkbook workbook, Dictionary<string, ICellStyle> styles, CellFormat format) {
			CellFont font = format.Font;
			CellAlignment alignment = format.Alignment;
			CellBorders borders = format.Borders;
			string key = string.Join("|", format.NumberFormatInfo.FormatCode, font.Name, font.Size, font.Bold, font.Italic, font.StrikeThrough, font.Underline, font.Superscript, font.Subscript, font.Color.ToArgb(),
				format.Fill.PatternType, format.Fill.ForeColor.ToArgb(), format.Fill.BackColor.ToArgb(), alignment.Horizontal, alignment.Vertical, alignment.WrapText, alignment.Indent, alignment.TextRotation, format.Locked,
				borders.Left.LineStyle, borders.Left.Color.ToArgb(), borders.Right.LineStyle, borders.Right.Color.ToArgb(), borders.Top.LineStyle, borders.Top.Color.ToArgb(), borders.Bottom.LineStyle, borders.Bottom.Color.ToArgb());
			ICellStyle result;
			if (styles.TryGetValue(key, out result))
				return result;
			XSSFCellStyle style = (XSSFCellStyle)workbook.CreateCellStyle();
			style.DataFormat = workbook.CreateDataFormat().GetFormat(format.NumberFormatInfo.FormatCode);
			XSSFFont target = (XSSFFont)workbook.CreateFont();
			target.FontName = font.Name;
			target.FontHeightInPoints = font.Size;
			target.IsBold = font.Bold;
			target.IsItalic = font.Italic;
			target.IsStrikeout = font.StrikeThrough;
			target.Underline = OpenXmlDocumentImporter.GetUnderline(font.Underline);
			target.TypeOffset = font.Superscript ? FontSuperScript.Super : font.Subscript ? FontSuperScript.Sub : FontSuperScript.None;
			if (!font.Color.IsEmpty)
				target.SetColor(GetColor(font.Color));
			style.SetFont(target);
			style.FillPattern = (FillPattern)(int)format.Fill.PatternType;
			if (!format.Fill.ForeColor.IsEmpty)
				style.SetFillForegroundColor(GetColor(format.Fill.ForeColor));
			if (!format.Fill.BackColor.IsEmpty)
				style.SetFillBackgroundColor(GetColor(format.Fill.BackColor));
			style.BorderLeft = (BorderStyle)(int)borders.Left.LineStyle;
			style.BorderRight = (BorderStyle)(int)borders.Right.LineStyle;
			style.BorderTop = (BorderStyle)(int)borders.Top.LineStyle;
			style.BorderBottom = (BorderStyle)(int)borders.Bottom.LineStyle;
			if (!borders.Left.Color.IsEmpty)
				style.SetLeftBorderColor(GetColor(borders.Left.Color));
			if (!borders.Right.Color.IsEmpty)
				style.SetRightBorderColor(GetColor(borders.Right.Color));
			if (!borders.Top.Color.IsEmpty)
				style.SetTopBorderColor(GetColor(borders.Top.Color));
			if (!borders.Bottom.Color.IsEmpty)
				style.SetBottomBorderColor(GetColor(borders.Bottom.Color));
			style.Alignment = (HorizontalAlignment)(int)alignment.Horizontal;
			style.VerticalAlignment = (VerticalAlignment)(int)alignment.Vertical;
			style.WrapText = alignment.WrapText;
			style.Indention = (short)alignment.Indent;
			style.Rotation = (short)alignment.TextRotation;
			style.IsLocked = format.Locked;
			styles.Add(key, style);
			return style;
		}
		static XSSFColor GetColor(Color color) {
			return new XSSFColor(new byte[] { color.R, color.G, color.B });
		}
	}
}
