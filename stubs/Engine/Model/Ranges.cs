/* Stand-in for the engine's cell ranges, the workbook context that resolves references and names, and tables. */
using System;
using System.Collections.Generic;
using System.Text;

namespace DevExpress.SyvoRia.Model {
	public enum PositionType {
		Absolute,
		Relative,
		Area,
		Formula,
		Left,
		OnWorksheet,
		Start,
		Tail
	}
	public abstract class CellRangeBase {
		readonly Worksheet worksheet;
		protected CellRangeBase(Worksheet worksheet) {
			this.worksheet = worksheet;
		}
		public Worksheet Worksheet { get { return worksheet; } }
		public abstract int AreaCount { get; }
		public abstract CellRange GetAreaByIndex(int index);
		public static CellRangeBase TryParse(string reference, WorkbookDataContext context) {
			if (string.IsNullOrEmpty(reference))
				return null;
			string text = reference.Trim().TrimStart('=');
			List<CellRange> areas = new List<CellRange>();
			foreach (string part in text.Split(',')) {
				CellRange area = CellRange.TryParse(part, context);
				if (area == null)
					return null;
				areas.Add(area);
			}
			return areas.Count == 1 ? (CellRangeBase)areas[0] : new CellUnion(areas);
		}
	}
	public class CellRange : CellRangeBase {
		readonly CellPosition topLeft;
		readonly CellPosition bottomRight;
		public CellRange(Worksheet worksheet, CellPosition topLeft, CellPosition bottomRight)
			: base(worksheet) {
			this.topLeft = new CellPosition(Math.Min(topLeft.Column, bottomRight.Column), Math.Min(topLeft.Row, bottomRight.Row));
			this.bottomRight = new CellPosition(Math.Max(topLeft.Column, bottomRight.Column), Math.Max(topLeft.Row, bottomRight.Row));
		}
		public CellPosition TopLeft { get { return topLeft; } }
		public CellPosition BottomRight { get { return bottomRight; } }
		public override int AreaCount { get { return 1; } }
		public override CellRange GetAreaByIndex(int index) {
			if (index != 0)
				throw new ArgumentOutOfRangeException("index");
			return this;
		}
		public bool ContainsCell(CellPosition position) {
			return position.Column >= topLeft.Column && position.Column <= bottomRight.Column && position.Row >= topLeft.Row && position.Row <= bottomRight.Row;
		}
		public string ToString(bool absolute, bool includeSheetName) {
			StringBuilder result = new StringBuilder();
			if (includeSheetName && Worksheet != null)
				result.Append(WorkbookDataContext.QuoteSheetName(Worksheet.Name)).Append('!');
			AppendPosition(result, topLeft, absolute);
			if (!topLeft.Equals(bottomRight)) {
				result.Append(':');
				AppendPosition(result, bottomRight, absolute);
			}
			return result.ToString();
		}
		public override string ToString() {
			return ToString(false, false);
		}
		static void AppendPosition(StringBuilder result, CellPosition position, bool absolute) {
			string prefix = absolute ? "$" : string.Empty;
			result.Append(prefix).Append(CellPosition.GetColumnName(position.Column)).Append(prefix).Append(position.Row + 1);
		}
		internal static CellRange TryParse(string reference, WorkbookDataContext context) {
			string text = reference.Trim();
			Worksheet sheet = context.CurrentWorksheet;
			int separator = text.LastIndexOf('!');
			if (separator >= 0) {
				sheet = context.Workbook.Sheets[text.Substring(0, separator).Trim('\'')];
				text = text.Substring(separator + 1);
			}
			if (sheet == null)
				return null;
			string[] corners = text.Split(':');
			CellPosition first, last;
			if (corners.Length > 2 || !CellPosition.TryParse(corners[0], out first))
				return null;
			last = first;
			if (corners.Length == 2 && !CellPosition.TryParse(corners[1], out last))
				return null;
			return new CellRange(sheet, first, last);
		}
	}
	public class CellUnion : CellRangeBase {
		readonly List<CellRange> areas;
		public CellUnion(List<CellRange> areas)
			: base(areas[0].Worksheet) {
			this.areas = areas;
		}
		public override int AreaCount { get { return areas.Count; } }
		public override CellRange GetAreaByIndex(int index) {
			return areas[index];
		}
	}
	public class WorkbookDataContext {
		readonly DocumentModel workbook;
		public WorkbookDataContext(DocumentModel workbook) {
			this.workbook = workbook;
		}
		public DocumentModel Workbook { get { return workbook; } }
		public Worksheet CurrentWorksheet { get { return workbook.ActiveSheet; } }
		public static bool IsValidIdentifier(string name) {
			if (string.IsNullOrEmpty(name) || !(char.IsLetter(name[0]) || name[0] == '_' || name[0] == '\\'))
				return false;
			foreach (char ch in name)
				if (!(char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '\\'))
					return false;
			CellPosition position;
			return !CellPosition.TryParse(name, out position);
		}
		internal static string QuoteSheetName(string name) {
			return IsValidIdentifier(name) ? name : "'" + name + "'";
		}
	}
	public class DefinedName {
		public DefinedName(string name, string reference) {
			Name = name;
			Reference = reference;
		}
		public string Name { get; set; }
		public string Reference { get; set; }
		public Worksheet Scope { get; set; }
	}
	public abstract class TableBase {
		protected TableBase(string name, CellRange range) {
			Name = name;
			Range = range;
		}
		public string Name { get; set; }
		public CellRange Range { get; set; }
		public string StyleName { get; set; }
	}
	public partial class Table : TableBase {
		public Table(string name, CellRange range)
			: base(name, range) {
		}
	}
}
namespace DevExpress.SyvoRia.Commands {
	using DevExpress.SyvoRia.Model;
	public static class InsertTableUICommand {
		public static string GetReferenceCommon(CellRange range, WorkbookDataContext context) {
			bool otherSheet = range.Worksheet != context.CurrentWorksheet;
			return "=" + range.ToString(true, otherSheet);
		}
	}
}
