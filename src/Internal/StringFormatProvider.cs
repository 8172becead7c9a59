/*
 * Builds, once when the class is loaded, a shared dictionary of StringFormat objects for both wrap
 * settings and every horizontal and vertical alignment between the loop bounds. Callers get a key
 * from CalculateAlignmentHash using the same three settings, then read the matching entry.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
	#region using
	using System.Collections.Generic;
	using System.Drawing;
	using DevExpress.Office.Drawing;
	using DevExpress.Export.Xl;
	#endregion
	static class StringFormatProvider {
		/// <summary>
		/// If two combinations produced the same key, Add would throw and the class would fail to
		/// initialize.
		/// </summary>
		static Dictionary<int, StringFormat> stringFormats = PopulateStringFormats();
		public static Dictionary<int, StringFormat> StringFormats { get { return stringFormats; } }
		static Dictionary<int, StringFormat> PopulateStringFormats() {
			Dictionary<int, StringFormat> result = new Dictionary<int, StringFormat>();
			for (int wrapIndex = 0; wrapIndex <= 1; wrapIndex++) {
				// The loops step through the enum values one at a time, so every value between the
				// bounds gets an entry.
				for (XlHorizontalAlignment horizontalAlignment = XlHorizontalAlignment.General; horizontalAlignment <= XlHorizontalAlignment.Distributed; horizontalAlignment++) {
					for (XlVerticalAlignment verticalAlignment = XlVerticalAlignment.Top; verticalAlignment <= XlVerticalAlignment.Distributed; verticalAlignment++) {
						int hash = CalculateAlignmentHash(horizontalAlignment, verticalAlignment, wrapIndex != 0);
						StringFormat stringFormat = CreateStringFormat(horizontalAlignment, verticalAlignment, wrapIndex != 0);
						result.Add(hash, stringFormat);
					}
				}
			}
			return result;
		}
		static StringFormat CreateStringFormat(XlHorizontalAlignment horizontalAlignment, XlVerticalAlignment verticalAlignment, bool wrapText) {
			// Cloning keeps the flag changes below on this entry only. Clearing LineLimit lets a
			// partly visible last line still be drawn.
			StringFormat stringFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
			stringFormat.FormatFlags |= StringFormatFlags.NoClip;
			stringFormat.FormatFlags &= ~StringFormatFlags.LineLimit;
			stringFormat.Alignment = ConvertHorizontalAlignment(horizontalAlignment);
			stringFormat.LineAlignment = ConvertVerticalAlignment(verticalAlignment);
			if (!wrapText)
				stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
			return stringFormat;
		}
		public static int CalculateAlignmentHash(XlHorizontalAlignment horizontalAlignment, XlVerticalAlignment verticalAlignment, bool wrapText) {
			// The vertical value fills the low three bits, the horizontal value is shifted up
			// three bits, and bit 6 marks no wrap. For example, horizontal 2, vertical 1 and
			// unwrapped gives 16 | 1 | 64 = 81.
			return ((int)horizontalAlignment) << 3 | (int)verticalAlignment | (wrapText ? 0 : 1) << 6;
		}
		static StringAlignment ConvertHorizontalAlignment(XlHorizontalAlignment horizontalAlignment) {
			switch (horizontalAlignment) {
				case XlHorizontalAlignment.General:
				case XlHorizontalAlignment.Left:
				case XlHorizontalAlignment.Fill:
				case XlHorizontalAlignment.Justify:
				// StringAlignment has only Near, Center and Far, so these alignments start from
				// the near edge.
				case XlHorizontalAlignment.Distributed:
					return StringAlignment.Near;
				case XlHorizontalAlignment.Center:
				case XlHorizontalAlignment.CenterContinuous:
					return StringAlignment.Center;
				case XlHorizontalAlignment.Right:
					return StringAlignment.Far;
				default:
					return StringAlignment.Near;
			}
		}
		static StringAlignment ConvertVerticalAlignment(XlVerticalAlignment verticalAlignment) {
			switch (verticalAlignment) {
				case XlVerticalAlignment.Top:
					return StringAlignment.Near;
				case XlVerticalAlignment.Center:
					return StringAlignment.Center;
				case XlVerticalAlignment.Bottom:
				case XlVerticalAlignment.Justify:
				// Justify, Distributed and unknown values all anchor to the far edge, like Bottom.
				case XlVerticalAlignment.Distributed:
				default:
					return StringAlignment.Far;
			}
		}
	}
}
