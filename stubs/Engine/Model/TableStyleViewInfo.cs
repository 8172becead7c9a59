/* Stand-in for the engine's table and pivot style previews: the colors of a small sample table drawn in
   a named style (the preset names Light/Medium/Dark with a number, or a custom style). */
using System.Drawing;
using DevExpress.Office.DrawingML;

namespace DevExpress.SyvoRia.Model {
	public interface ITableStyleViewInfo {
		string StyleName { get; }
		int RowCount { get; }
		int ColumnCount { get; }
		Color BorderColor { get; }
		Color GetBackColor(int row, int column);
	}
	public class TableStyleViewInfo : ITableStyleViewInfo {
		const int rowCount = 5;
		const int columnCount = 5;
		readonly string styleName;
		readonly Color accent;
		readonly bool isNone;
		readonly bool isDark;
		readonly bool isMedium;
		public TableStyleViewInfo(DocumentModel documentModel, string styleName) {
			this.styleName = styleName;
			string name = styleName ?? string.Empty;
			isNone = name == "None";
			isDark = name.Contains("Dark");
			isMedium = name.Contains("Medium");
			int number = 0;
			for (int i = 0; i < name.Length; i++)
				if (char.IsDigit(name[i]))
					number = number * 10 + (name[i] - '0');
			ThemeColors colors = documentModel.OfficeTheme.Colors;
			// The preview colors come only from the digits in the name, and a custom style's own
			// formatting is not read here. For example, "Medium 9" gives 9 % 7 = 2 and so accent
			// 0, while "Light 15" or a name without digits gives Dark1.
			accent = number % 7 == 1 || number == 0 ? colors.Dark1 : colors.GetAccent(number % 7 - 2);
		}
		public string StyleName { get { return styleName; } }
		public int RowCount { get { return rowCount; } }
		public int ColumnCount { get { return columnCount; } }
		public Color BorderColor { get { return isNone ? Color.LightGray : accent; } }
		public virtual Color GetBackColor(int row, int column) {
			if (isNone)
				return Color.White;
			if (row == 0)
				return isDark || isMedium ? accent : Color.White;
			bool band = row % 2 == 1;
			if (isDark)
				return Blend(accent, band ? 0.6 : 0.4);
			return band ? Blend(accent, 0.2) : Color.White;
		}
		protected static Color Blend(Color color, double amount) {
			return Color.FromArgb((int)(255 - (255 - color.R) * amount), (int)(255 - (255 - color.G) * amount), (int)(255 - (255 - color.B) * amount));
		}
	}
	public class PivotStyleViewInfo : TableStyleViewInfo {
		public PivotStyleViewInfo(DocumentModel documentModel, string styleName)
			: base(documentModel, styleName) {
		}
		public override Color GetBackColor(int row, int column) {
			if (column == 0 && row > 0 && StyleName != "None")
				return Blend(BorderColor, 0.3);
			return base.GetBackColor(row, column);
		}
	}
}
