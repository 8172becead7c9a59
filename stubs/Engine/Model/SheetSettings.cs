/* Stand-in for the engine's sheet and workbook settings that the dialogs edit: visibility, zoom, outline
   levels and summary positions, protection, protected ranges, hyperlinks, data validations, the print setup
   with its orientation, paper size, margins, headers and footers, the document properties and the range
   copied for pasting. */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace DevExpress.SyvoRia.Model {
	public class SheetProtection {
		public bool IsProtected { get; set; }
		public string Password { get; set; }
	}
	public abstract partial class InternalSheetBase {
		readonly SheetProtection protection = new SheetProtection();
		public SheetProtection Protection { get { return protection; } }
	}
	public partial class Worksheet {
		readonly Dictionary<int, int> rowOutlineLevels = new Dictionary<int, int>();
		readonly Dictionary<int, int> columnOutlineLevels = new Dictionary<int, int>();
		readonly List<ProtectedRange> protectedRanges = new List<ProtectedRange>();
		readonly List<ModelHyperlink> hyperlinks = new List<ModelHyperlink>();
		readonly List<DataValidation> dataValidations = new List<DataValidation>();
		PrintSetup printSetup;
		int zoomScale = 100;
		bool summaryRowsBelow = true;
		bool summaryColumnsRight = true;
		public bool Hidden { get; set; }
		public int ZoomScale { get { return zoomScale; } set { zoomScale = value; } }
		public bool SummaryRowsBelow { get { return summaryRowsBelow; } set { summaryRowsBelow = value; } }
		public bool SummaryColumnsRight { get { return summaryColumnsRight; } set { summaryColumnsRight = value; } }
		public Dictionary<int, int> RowOutlineLevels { get { return rowOutlineLevels; } }
		public Dictionary<int, int> ColumnOutlineLevels { get { return columnOutlineLevels; } }
		public List<ProtectedRange> ProtectedRanges { get { return protectedRanges; } }
		public List<ModelHyperlink> Hyperlinks { get { return hyperlinks; } }
		public List<DataValidation> DataValidations { get { return dataValidations; } }
		public PrintSetup PrintSetup { get { return printSetup ?? (printSetup = new PrintSetup(this)); } }
	}
	public class ProtectedRange {
		public string Title { get; set; }
		public CellRange Range { get; set; }
		public string Password { get; set; }
	}
	public class ModelHyperlink {
		public CellRange Range { get; set; }
		public string TargetUri { get; set; }
		public bool IsExternal { get; set; }
		public string DisplayText { get; set; }
		public string TooltipText { get; set; }
	}
	public enum DataValidationType {
		AnyValue,
		WholeNumber,
		Decimal,
		List,
		Date,
		Time,
		TextLength,
		Custom
	}
	public enum DataValidationOperator {
		Between,
		NotBetween,
		Equal,
		NotEqual,
		GreaterThan,
		LessThan,
		GreaterThanOrEqual,
		LessThanOrEqual
	}
	public class DataValidation {
		public CellRange Range { get; set; }
		public DataValidationType Type { get; set; }
		public DataValidationOperator Operator { get; set; }
		public string Formula1 { get; set; }
		public string Formula2 { get; set; }
	}
	public class HeaderFooterText {
		readonly Worksheet sheet;
		public HeaderFooterText(Worksheet sheet) {
			this.sheet = sheet;
			Left = Center = Right = string.Empty;
		}
		public string Left { get; set; }
		public string Center { get; set; }
		public string Right { get; set; }
		public void CopyFrom(HeaderFooterText source) {
			Left = source.Left;
			Center = source.Center;
			Right = source.Right;
		}
		// A section as printed on the first page: its page number, page count (not known before printing),
		// sheet name, date, time and picture codes replaced.
		public string GetDisplayText(string section) {
			// Only these six codes are replaced. Other header and footer codes of the spreadsheet
			// file format stay in the text as typed, unlike in printed output, where they are
			// interpreted: &F for the file name, &B for bold and a doubled && for one ampersand.
			return section.Replace("&P", "1").Replace("&N", "?").Replace("&A", sheet.Name).Replace("&D", DateTime.Today.ToShortDateString()).Replace("&T", DateTime.Now.ToShortTimeString()).Replace("&G", "[Picture]");
		}
		public override string ToString() {
			List<string> sections = new List<string>();
			foreach (string section in new[] { Left, Center, Right })
				if (section.Length > 0)
					sections.Add(GetDisplayText(section));
			return sections.Count > 0 ? string.Join(", ", sections) : "(none)";
		}
	}
	public enum PageOrientation {
		Portrait,
		Landscape
	}
	public class PrintSetup {
		readonly HeaderFooterText header;
		readonly HeaderFooterText footer;
		public PrintSetup(Worksheet sheet) {
			header = new HeaderFooterText(sheet);
			footer = new HeaderFooterText(sheet);
			PaperKind = PaperKind.Letter;
			SetMargins(0.75, 0.75, 0.7, 0.7, 0.3, 0.3);
		}
		public PaperKind PaperKind { get; set; }
		public PageOrientation Orientation { get; set; }
		// The margins, in inches.
		public double TopMargin { get; set; }
		public double BottomMargin { get; set; }
		public double LeftMargin { get; set; }
		public double RightMargin { get; set; }
		public double HeaderMargin { get; set; }
		public double FooterMargin { get; set; }
		public void SetMargins(double top, double bottom, double left, double right, double header, double footer) {
			TopMargin = top;
			BottomMargin = bottom;
			LeftMargin = left;
			RightMargin = right;
			HeaderMargin = header;
			FooterMargin = footer;
		}
		public HeaderFooterText Header { get { return header; } }
		public HeaderFooterText Footer { get { return footer; } }
		public string PrintArea { get; set; }
		public string PrintTitleRows { get; set; }
		public string PrintTitleColumns { get; set; }
	}
	public class CustomDocumentProperty {
		public string Name { get; set; }
		public CustomDocumentPropertyType Type { get; set; }
		public string Value { get; set; }
		public string LinkDefinedName { get; set; }
	}
	public class DocumentProperties {
		readonly List<CustomDocumentProperty> custom = new List<CustomDocumentProperty>();
		public string Title { get; set; }
		public string Subject { get; set; }
		public string Author { get; set; }
		public string Manager { get; set; }
		public string Company { get; set; }
		public string Category { get; set; }
		public string Keywords { get; set; }
		public string Description { get; set; }
		public List<CustomDocumentProperty> Custom { get { return custom; } }
	}
	public partial class DocumentModel {
		SheetProtection protection = new SheetProtection();
		DocumentProperties documentProperties = new DocumentProperties();
		public SheetProtection Protection { get { return protection; } }
		public DocumentProperties DocumentProperties { get { return documentProperties; } }
		public string EncryptionPassword { get; set; }
		public CellRange CopiedRange { get; set; }
	}
}
