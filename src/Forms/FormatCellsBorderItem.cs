/*
 * Immutable pair of a border line style and its display string. A default instance has a null
 * Content.
 */
using DevExpress.Export.Xl;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public struct FormatCellsBorderItem {
		readonly XlBorderLineStyle style;
		readonly string content;
		public FormatCellsBorderItem(XlBorderLineStyle style, string content) {
			this.style = style;
			this.content = content;
		}
		public XlBorderLineStyle Style { get { return style; } }
		public string Content { get { return content; } }
	}
}
