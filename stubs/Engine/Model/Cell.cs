/* Stand-in for the engine's cells: a position, a typed value, its display text and the cell's format
   (number format, font, alignment, borders, fill). */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using DevExpress.Export.Xl;
using DevExpress.Office.Drawing;
using DevExpress.SyvoRia.Model.NumberFormatting;

namespace DevExpress.SyvoRia.Model {
	public struct CellPosition : IEquatable<CellPosition> {
		readonly int column;
		readonly int row;
		public CellPosition(int column, int row) {
			this.column = column;
			this.row = row;
		}
		public int Column { get { return column; } }
		public int Row { get { return row; } }
		public bool Equals(CellPosition other) {
			return column == other.column && row == other.row;
		}
		public override bool Equals(object obj) {
			return obj is CellPosition && Equals((CellPosition)obj);
		}
		public override int GetHashCode() {
			return (row << 14) ^ column;
		}
		public static string GetColumnName(int column) {
			string name = string.Empty;
			for (int index = column + 1; index > 0; index = (index - 1) / 26)
				name = (char)('A' + (index - 1) % 26) + name;
			return name;
		}
		public override string ToString() {
			return GetColumnName(column) + (row + 1).ToString(CultureInfo.InvariantCulture);
		}
		public static bool TryParse(string reference, out CellPosition position) {
			position = new CellPosition();
			string text = reference.Replace("$", string.Empty).Trim().ToUpperInvariant();
			int i = 0, column = 0, row = 0;
			for (; i < text.Length && text[i] >= 'A' && text[i] <= 'Z'; i++)
				column = column * 26 + (text[i] - 'A' + 1);
			if (i == 0 || i == text.Length || i > 3)
				return false;
			for (int j = i; j < text.Length; j++) {
				if (!char.IsDigit(text[j]))
					return false;
				row = row * 10 + (text[j] - '0');
			}
			if (row == 0)
				return false;
			position = new CellPosition(column - 1, row - 1);
			return true;
		}
	}
	/// <summary>
	/// Values here are only empty, numeric, Boolean or inline text. A spreadsheet cell can also
	/// hold an error value such as #DIV/0!, and this type has no way to represent one.
	/// </summary>
	public enum VariantValueType {
		None,
		Numeric,
		Boolean,
		InlineText
	}
	public struct VariantValue {
		public static readonly VariantValue Empty = new VariantValue();
		public VariantValue(double value) : this() {
			Type = VariantValueType.Numeric;
			NumericValue = value;
		}
		public VariantValue(bool value) : this() {
			Type = VariantValueType.Boolean;
			BooleanValue = value;
		}
		public VariantValue(string value) : this() {
			Type = string.IsNullOrEmpty(value) ? VariantValueType.None : VariantValueType.InlineText;
			InlineTextValue = value;
		}
		public VariantValueType Type { get; private set; }
		public double NumericValue { get; private set; }
		public bool BooleanValue { get; private set; }
		public string InlineTextValue { get; private set; }
		public bool IsEmpty { get { return Type == VariantValueType.None; } }
		public static VariantValue FromText(string text, CultureInfo culture) {
			double number;
			bool boolean;
			if (string.IsNullOrEmpty(text))
				return Empty;
			if (double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, culture, out number))
				return new VariantValue(number);
			if (bool.TryParse(text, out boolean))
				return new VariantValue(boolean);
			if (TryParseDate(text, culture, out number))
				return new VariantValue(number);
			return new VariantValue(text);
		}
		// a date text as its serial number; none before the year 100, which no serial number holds
		public static bool TryParseDate(string text, CultureInfo culture, out double serial) {
			DateTime date;
			bool parsed = DateTime.TryParse(text, culture, DateTimeStyles.None, out date) && date.Year >= 100;
			// ToOADate counts from 30 December 1899, so 1 January 1900 becomes 2 here, while a
			// spreadsheet stores that date as 1; every date before 1 March 1900 is stored one
			// higher than a spreadsheet stores it.
			serial = parsed ? date.ToOADate() : 0;
			return parsed;
		}
	}
	public class NumberFormatInfo {
		public NumberFormatInfo(string formatCode) {
			FormatCode = formatCode;
			InnerFormat = NumberFormat.Create(formatCode);
		}
		public string FormatCode { get; private set; }
		public NumberFormat InnerFormat { get; private set; }
	}
	public class CellFont {
		public CellFont() {
			Name = "Calibri";
			Size = 11;
			Color = Color.Empty;
		}
		public string Name { get; set; }
		public float Size { get; set; }
		public bool Bold { get; set; }
		public bool Italic { get; set; }
		public bool StrikeThrough { get; set; }
		public XlUnderlineType Underline { get; set; }
		public Color Color { get; set; }
		public bool Superscript { get; set; }
		public bool Subscript { get; set; }
		public FontInfo GetFontInfo() {
			FontStyle style = (Bold ? FontStyle.Bold : 0) | (Italic ? FontStyle.Italic : 0) | (StrikeThrough ? FontStyle.Strikeout : 0) | (Underline != XlUnderlineType.None ? FontStyle.Underline : 0);
			return new FontInfo() { Font = new Font(Name, Size, style, GraphicsUnit.Point) };
		}
		public CellFont Clone() {
			return (CellFont)MemberwiseClone();
		}
	}
	public class CellFill {
		public CellFill() {
			ForeColor = Color.Empty;
			BackColor = Color.Empty;
		}
		public XlPatternType PatternType { get; set; }
		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public MergedGradientFill GradientFill { get; set; }
		public CellFill Clone() {
			return (CellFill)MemberwiseClone();
		}
	}
	public class CellAlignment {
		public XlHorizontalAlignment Horizontal { get; set; }
		public XlVerticalAlignment Vertical { get; set; }
		public bool WrapText { get; set; }
		public int Indent { get; set; }
		public int ReadingOrder { get; set; }
		public int TextRotation { get; set; }
		public CellAlignment Clone() {
			return (CellAlignment)MemberwiseClone();
		}
	}
	public class BorderLine {
		public BorderLine() {
			Color = Color.Empty;
		}
		public XlBorderLineStyle LineStyle { get; set; }
		public Color Color { get; set; }
		public BorderLine Clone() {
			return (BorderLine)MemberwiseClone();
		}
	}
	public class CellBorders {
		public CellBorders() {
			Left = new BorderLine();
			Right = new BorderLine();
			Top = new BorderLine();
			Bottom = new BorderLine();
		}
		public BorderLine Left { get; private set; }
		public BorderLine Right { get; private set; }
		public BorderLine Top { get; private set; }
		public BorderLine Bottom { get; private set; }
		public CellBorders Clone() {
			return new CellBorders() { Left = Left.Clone(), Right = Right.Clone(), Top = Top.Clone(), Bottom = Bottom.Clone() };
		}
	}
	public class CellFormat {
		// a number format is not changed once made, so every new format shares General's
		static readonly NumberFormatInfo general = new NumberFormatInfo(NumberFormat.GeneralFormatCode);
		public CellFormat() {
			NumberFormatInfo = general;
			Font = new CellFont();
			Fill = new CellFill();
			Alignment = new CellAlignment();
			Borders = new CellBorders();
			Locked = true;
		}
		public NumberFormatInfo NumberFormatInfo { get; set; }
		public CellFont Font { get; private set; }
		public CellFill Fill { get; private set; }
		public CellAlignment Alignment { get; private set; }
		public CellBorders Borders { get; private set; }
		public bool Locked { get; set; }
		public bool Hidden { get; set; }
		// Takes over the source's number format, font, fill, alignment and, if asked, borders.
		public void CopyFrom(CellFormat source, bool borders) {
			NumberFormatInfo = source.NumberFormatInfo;
			Font = source.Font.Clone();
			Fill = source.Fill.Clone();
			Alignment = source.Alignment.Clone();
			if (borders)
				Borders = source.Borders.Clone();
		}
	}
	public interface ICell {
		CellPosition Position { get; }
		VariantValue Value { get; }
		string Text { get; }
		CellFormat FormatInfo { get; }
	}
	public class Cell : ICell {
		readonly Worksheet worksheet;
		readonly CellPosition position;
		readonly CellFormat formatInfo = new CellFormat();
		VariantValue value;
		public Cell(Worksheet worksheet, CellPosition position) {
			this.worksheet = worksheet;
			this.position = position;
		}
		public Worksheet Worksheet { get { return worksheet; } }
		public CellPosition Position { get { return position; } }
		public CellFormat FormatInfo { get { return formatInfo; } }
		public VariantValue Value {
			get { return value; }
			set {
				this.value = value;
				worksheet.OnCellChanged(this);
			}
		}
		public string Text { get { return formatInfo.NumberFormatInfo.InnerFormat.Format(value, worksheet.Workbook.Culture); } }
		public void SetValueFromText(string text) {
			Value = VariantValue.FromText(text, worksheet.Workbook.Culture);
		}
		public static Color GetBackgroundColor(CellFill fill) {
			if (fill == null || fill.PatternType == XlPatternType.None)
				return Color.Empty;
			return fill.PatternType == XlPatternType.Solid ? fill.ForeColor : fill.BackColor;
		}
	}
}
namespace DevExpress.SyvoRia.Model.NumberFormatting {
	public class NumberFormat {
		public const string GeneralFormatCode = "General";
		public const string ShortDateFormatCode = "m/d/yyyy";
		public const string LongDateFormatCode = "[$-F800]dddd, mmmm dd, yyyy";
		public const string TimeFormatCode = "[$-F400]h:mm:ss AM/PM";
		public const string TextFormatCode = "@";
		// a date and time code's parts: quoted or \-escaped text, a [bracketed] locale or colour, AM/PM, a run of d, m, y, h or s, any other character
		static readonly Regex dateTimeParts = new Regex("\"[^\"]*\"|\\\\.|\\[[^\\]]*\\]|am/pm|a/p|([dmyhs])\\1*|.", RegexOptions.IgnoreCase);
		// an elapsed time part: [h], [mm], [ss], …
		static readonly Regex elapsedPart = new Regex("^\\[(h+|m+|s+)\\]$", RegexOptions.IgnoreCase);
		readonly string formatCode;
		readonly string[] parts;
		protected NumberFormat(string formatCode) {
			this.formatCode = formatCode;
			parts = dateTimeParts.Matches(formatCode.Split(';')[0]).Cast<Match>().Select(x => x.Value).ToArray();
		}
		public string FormatCode { get { return formatCode; } }
		// a code with a digit placeholder (0, # or ?) shows a number, even where its text holds d, m, y, h or s
		public bool IsDateTime { get { return parts.Any(IsDateTimeCode) && !parts.Any(x => x == "0" || x == "#" || x == "?"); } }
		public static NumberFormat Create(string formatCode) {
			if (formatCode == ShortDateFormatCode)
				return new ShortDateNumberFormat();
			if (formatCode == LongDateFormatCode)
				return new DateTimeSystemLongDateNumberFormat();
			return new NumberFormat(formatCode);
		}
		public virtual string Format(VariantValue value, CultureInfo culture) {
			switch (value.Type) {
				case VariantValueType.Numeric:
					if (formatCode == GeneralFormatCode || formatCode == TextFormatCode)
						return value.NumericValue.ToString("G10", culture);
					if (formatCode == TimeFormatCode)
						return FormatDate(value.NumericValue, x => x.ToString(culture.DateTimeFormat.LongTimePattern, culture));
					if (IsDateTime)
						return FormatDate(value.NumericValue, x => FormatDateTime(x, culture));
					return value.NumericValue.ToString(formatCode.Replace("\"", "'"), culture);
				case VariantValueType.Boolean:
					return value.BooleanValue ? "TRUE" : "FALSE";
				case VariantValueType.InlineText:
					return value.InlineTextValue;
			}
			return string.Empty;
		}
		// the numbers a date or time code shows: none before 1900 or after 9999
		public static bool IsInDateRange(double value) {
			return value >= 0 && value < 2958466;
		}
		// the date a number is, shown by format, or ######## where no date is that number
		protected static string FormatDate(double value, Func<DateTime, string> format) {
			// FromOADate reads 1 as 31 December 1899, so any number below 61 shows a day earlier
			// than in a spreadsheet. A spreadsheet reads 1 as 1 January 1900 and shows 60 as 29
			// February 1900, a day that DateTime cannot hold.
			return IsInDateRange(value) ? format(DateTime.FromOADate(value)) : "########";
		}
		static bool IsDateTimeCode(string part) {
			return "dmyhs".IndexOf(char.ToLowerInvariant(elapsedPart.IsMatch(part) ? part[1] : part[0])) >= 0;
		}
		static bool IsAmPm(string part) {
			return part.Length > 1 && char.ToLowerInvariant(part[0]) == 'a';
		}
		// m and mm are minutes after hours or before seconds; hours count to 12 where AM/PM is given
		string FormatDateTime(DateTime date, CultureInfo culture) {
			DateTimeFormatInfo names = culture.DateTimeFormat;
			StringBuilder result = new StringBuilder();
			for (int index = 0; index < parts.Length; index++) {
				string part = parts[index];
				string digits = part.Length == 1 ? "0" : "00";
				switch (char.ToLowerInvariant(part[0])) {
					case '"':
						result.Append(part.Trim('"'));
						break;
					case '\\':
						result.Append(part.Substring(1));
						break;
					case '[':
						TimeSpan elapsed = date - DateTime.FromOADate(0);
						char unit = char.ToLowerInvariant(part[1]);
						if (elapsedPart.IsMatch(part))
							result.Append(Math.Floor(unit == 'h' ? elapsed.TotalHours : unit == 'm' ? elapsed.TotalMinutes : elapsed.TotalSeconds).ToString(new string('0', part.Length - 2)));
						break;
					case 'y':
						result.Append(date.ToString(part.Length <= 2 ? "yy" : "yyyy", culture));
						break;
					case 'd':
						result.Append(part.Length <= 2 ? date.Day.ToString(digits) : part.Length == 3 ? names.GetAbbreviatedDayName(date.DayOfWeek) : names.GetDayName(date.DayOfWeek));
						break;
					case 'h':
						result.Append((parts.Any(IsAmPm) ? (date.Hour + 11) % 12 + 1 : date.Hour).ToString(digits));
						break;
					case 's':
						result.Append(date.Second.ToString(digits));
						break;
					case 'm':
						string previous = parts.Take(index).LastOrDefault(IsDateTimeCode) ?? "-";
						string next = parts.Skip(index + 1).FirstOrDefault(IsDateTimeCode) ?? "-";
						if (part.Length <= 2 && (char.ToLowerInvariant(previous.TrimStart('[')[0]) == 'h' || char.ToLowerInvariant(next[0]) == 's'))
							result.Append(date.Minute.ToString(digits));
						else
							result.Append(part.Length <= 2 ? date.Month.ToString(digits) : part.Length == 3 ? names.GetAbbreviatedMonthName(date.Month) : names.GetMonthName(date.Month));
						break;
					default:
						result.Append(IsAmPm(part) ? (date.Hour < 12 ? "AM" : "PM").Substring(0, part.Length == 5 ? 2 : 1) : part);
						break;
				}
			}
			return result.ToString();
		}
	}
	public class ShortDateNumberFormat : NumberFormat {
		public ShortDateNumberFormat() : base(ShortDateFormatCode) {
		}
		public override string Format(VariantValue value, CultureInfo culture) {
			if (value.Type != VariantValueType.Numeric)
				return base.Format(value, culture);
			return FormatDate(value.NumericValue, x => x.ToString(culture.DateTimeFormat.ShortDatePattern, culture));
		}
	}
	public class DateTimeSystemLongDateNumberFormat : NumberFormat {
		public DateTimeSystemLongDateNumberFormat() : base(LongDateFormatCode) {
		}
		public override string Format(VariantValue value, CultureInfo culture) {
			if (value.Type != VariantValueType.Numeric)
				return base.Format(value, culture);
			return FormatDate(value.NumericValue, x => x.ToString(culture.DateTimeFormat.LongDatePattern, culture));
		}
	}
}
