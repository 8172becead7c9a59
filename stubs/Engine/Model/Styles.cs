/* Stand-in for the engine's style sheet: the built-in and custom cell styles with their categories,
   the table styles, the palette and theme colors, the color cache and the fills as they are displayed. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Export.Xl;
using DevExpress.Office.DrawingML;
using DevExpress.Office.Model;

namespace DevExpress.SyvoRia.Model {
	public enum StyleCategory {
		Custom,
		GoodBadAndNeutral,
		DataAndModel,
		TitlesAndHeadings,
		ThemedCellStyle,
		NumberFormat
	}
	public class CellStyleBase {
		public CellStyleBase(int styleIndex, string name) {
			StyleIndex = styleIndex;
			Name = name;
			Font = new CellFont();
			Fill = new CellFill();
			Alignment = new CellAlignment();
		}
		public int StyleIndex { get; private set; }
		public string Name { get; set; }
		public virtual bool IsBuiltIn { get { return false; } }
		public CellFont Font { get; private set; }
		public CellFill Fill { get; private set; }
		public CellAlignment Alignment { get; private set; }
		public string NumberFormatCode { get; set; }
		public bool ApplyFont { get; set; }
		public bool ApplyFill { get; set; }
		public bool ApplyAlignment { get; set; }
		public CellFont ActualFont { get { return Font; } }
		public CellFill ActualFill { get { return Fill; } }
	}
	public class BuiltInCellStyle : CellStyleBase {
		public BuiltInCellStyle(int styleIndex, int builtInId)
			: base(styleIndex, BuiltInCellStyleLocalizer.GetLocalizedName(builtInId)) {
			BuiltInId = builtInId;
		}
		public int BuiltInId { get; private set; }
		public override bool IsBuiltIn { get { return true; } }
	}
	public static class BuiltInCellStyleLocalizer {
		static readonly Dictionary<int, string> names = new Dictionary<int, string>() {
			{ 0, "Normal" }, { 3, "Comma" }, { 4, "Currency" }, { 5, "Percent" }, { 6, "Comma [0]" }, { 7, "Currency [0]" },
			{ 10, "Note" }, { 11, "Warning Text" }, { 15, "Title" }, { 16, "Heading 1" }, { 17, "Heading 2" }, { 18, "Heading 3" },
			{ 19, "Heading 4" }, { 20, "Input" }, { 21, "Output" }, { 22, "Calculation" }, { 23, "Check Cell" }, { 24, "Linked Cell" },
			{ 25, "Total" }, { 26, "Good" }, { 27, "Bad" }, { 28, "Neutral" }, { 29, "Accent1" }, { 33, "Accent2" },
			{ 37, "Accent3" }, { 41, "Accent4" }, { 45, "Accent5" }, { 49, "Accent6" }, { 53, "Explanatory Text" }
		};
		public static string GetLocalizedName(int builtInId) {
			string name;
			// The names come from a fixed English table. Any other built-in id gives an empty
			// string, such as 30, the 20% tint of Accent1 in the file format. The library instead
			// gives localized names for every built-in style.
			return names.TryGetValue(builtInId, out name) ? name : string.Empty;
		}
		internal static IEnumerable<int> BuiltInIds { get { return names.Keys; } }
	}
	public static class BuiltInCellStyleCalculator {
		public static StyleCategory GetStyleCategory(CellStyleBase style) {
			BuiltInCellStyle builtIn = style as BuiltInCellStyle;
			if (builtIn == null)
				return StyleCategory.Custom;
			int id = builtIn.BuiltInId;
			if (id == 0 || (id >= 26 && id <= 28))
				return StyleCategory.GoodBadAndNeutral;
			if ((id >= 3 && id <= 7))
				return StyleCategory.NumberFormat;
			if ((id >= 15 && id <= 19) || id == 25)
				return StyleCategory.TitlesAndHeadings;
			if (id >= 29 && id <= 52)
				return StyleCategory.ThemedCellStyle;
			return StyleCategory.DataAndModel;
		}
	}
	public class CellStyleCollection : IEnumerable<CellStyleBase> {
		readonly List<CellStyleBase> styles = new List<CellStyleBase>();
		public CellStyleCollection(ThemeColors colors) {
			foreach (int id in BuiltInCellStyleLocalizer.BuiltInIds)
				styles.Add(CreateBuiltInStyle(styles.Count, id, colors));
		}
		public int Count { get { return styles.Count; } }
		public CellStyleBase this[int index] { get { return styles[index]; } }
		public CellStyleBase Normal { get { return styles[0]; } }
		public CellStyleBase Add(string name) {
			CellStyleBase style = new CellStyleBase(styles.Count, name);
			styles.Add(style);
			return style;
		}
		public IEnumerator<CellStyleBase> GetEnumerator() {
			return styles.GetEnumerator();
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
		static BuiltInCellStyle CreateBuiltInStyle(int index, int id, ThemeColors colors) {
			BuiltInCellStyle style = new BuiltInCellStyle(index, id);
			if (id >= 26 && id <= 28) {
				SetFill(style, id == 26 ? Color.FromArgb(198, 239, 206) : id == 27 ? Color.FromArgb(255, 199, 206) : Color.FromArgb(255, 235, 156));
				SetFontColor(style, id == 26 ? Color.FromArgb(0, 97, 0) : id == 27 ? Color.FromArgb(156, 0, 6) : Color.FromArgb(156, 101, 0));
			}
			else if (id >= 29 && id <= 52) {
				SetFill(style, colors.GetAccent((id - 29) / 4));
				SetFontColor(style, Color.White);
			}
			else if (id >= 15 && id <= 19) {
				style.ApplyFont = true;
				style.Font.Bold = true;
				style.Font.Size = id == 15 ? 18 : id == 16 ? 15 : id == 17 ? 13 : 11;
				style.Font.Color = colors.Dark2;
			}
			else if (id == 20 || id == 22 || id == 10)
				SetFill(style, id == 20 ? Color.FromArgb(255, 204, 153) : id == 22 ? Color.FromArgb(242, 242, 242) : Color.FromArgb(255, 255, 204));
			else if (id == 23) {
				SetFill(style, Color.FromArgb(165, 165, 165));
				SetFontColor(style, Color.White);
			}
			else if (id == 11)
				SetFontColor(style, Color.Red);
			else if (id == 53) {
				style.ApplyFont = true;
				style.Font.Italic = true;
				style.Font.Color = Color.Gray;
			}
			if (id >= 3 && id <= 7) {
				style.NumberFormatCode = id == 5 ? "0%" : id == 3 ? "#,##0.00" : id == 6 ? "#,##0" : id == 4 ? "$#,##0.00" : "$#,##0";
				style.ApplyAlignment = true;
				style.Alignment.Horizontal = XlHorizontalAlignment.Right;
			}
			return style;
		}
		static void SetFill(CellStyleBase style, Color color) {
			style.ApplyFill = true;
			style.Fill.PatternType = XlPatternType.Solid;
			style.Fill.ForeColor = color;
		}
		static void SetFontColor(CellStyleBase style, Color color) {
			style.ApplyFont = true;
			style.Font.Color = color;
		}
	}
	public class TableStyle {
		public TableStyle(string name, bool isPivot) {
			Name = name;
			IsPivot = isPivot;
		}
		public string Name { get; private set; }
		public bool IsPivot { get; private set; }
		public bool IsHidden { get; set; }
	}
	public class TableStyleCollection {
		readonly List<TableStyle> customStyles = new List<TableStyle>();
		public event EventHandler CollectionChanged;
		public IList<TableStyle> CustomStyles { get { return customStyles.AsReadOnly(); } }
		public void AddCustomStyle(TableStyle style) {
			customStyles.Add(style);
			RaiseCollectionChanged();
		}
		public void RemoveCustomStyle(TableStyle style) {
			if (customStyles.Remove(style))
				RaiseCollectionChanged();
		}
		public IList<string> GetExistingNonHiddenCustomTableStyleNames() {
			return GetNames(false);
		}
		public IList<string> GetExistingNonHiddenCustomPivotStyleNames() {
			return GetNames(true);
		}
		IList<string> GetNames(bool pivot) {
			List<string> names = new List<string>();
			foreach (TableStyle style in customStyles)
				if (style.IsPivot == pivot && !style.IsHidden)
					names.Add(style.Name);
			return names;
		}
		void RaiseCollectionChanged() {
			EventHandler handler = CollectionChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
	public class Palette {
		public Palette() {
			DefaultBackground = Color.White;
			DefaultForeground = Color.Black;
		}
		public Color DefaultBackground { get; private set; }
		public Color DefaultForeground { get; private set; }
	}
	public class StyleSheet {
		readonly Palette palette = new Palette();
		readonly TableStyleCollection tableStyles = new TableStyleCollection();
		readonly CellStyleCollection cellStyles;
		readonly List<string> numberFormatCodes = new List<string>() { NumberFormatting.NumberFormat.GeneralFormatCode };
		public StyleSheet(DocumentModel documentModel) {
			cellStyles = new CellStyleCollection(documentModel.OfficeTheme.Colors);
		}
		public Palette Palette { get { return palette; } }
		public TableStyleCollection TableStyles { get { return tableStyles; } }
		public CellStyleCollection CellStyles { get { return cellStyles; } }
		// The number format codes that pivot fields and data fields refer to by index.
		public List<string> NumberFormatCodes { get { return numberFormatCodes; } }
	}
	public class DocumentCache {
		readonly ColorModelInfoCache colorModelInfoCache = new ColorModelInfoCache();
		public ColorModelInfoCache ColorModelInfoCache { get { return colorModelInfoCache; } }
	}
	public class DisplayPatternFill {
		public DisplayPatternFill(CellFill fill) {
			PatternType = fill.PatternType;
			ShouldUseForeColor = fill.PatternType == XlPatternType.Solid;
			ForeColor = fill.ForeColor;
			BackColor = ShouldUseForeColor ? fill.ForeColor : fill.PatternType == XlPatternType.None ? Color.White : fill.BackColor;
		}
		public XlPatternType PatternType { get; private set; }
		public bool ShouldUseForeColor { get; private set; }
		public Color ForeColor { get; private set; }
		public Color BackColor { get; set; }
	}
	public class DisplayGradientFill {
		public DisplayGradientFill(Color firstColor, Color secondColor, double degree) {
			FirstColor = firstColor;
			SecondColor = secondColor;
			Degree = degree;
		}
		public Color FirstColor { get; private set; }
		public Color SecondColor { get; private set; }
		public double Degree { get; private set; }
	}
	public class DisplayFill {
		public DisplayFill(CellFill fill) {
			PatternFill = new DisplayPatternFill(fill);
		}
		public DisplayFill(DisplayGradientFill gradientFill) {
			GradientFill = gradientFill;
		}
		public DisplayPatternFill PatternFill { get; private set; }
		public DisplayGradientFill GradientFill { get; private set; }
	}
	public class UIBorderInfoItem {
		public UIBorderInfoItem(XlBorderLineStyle lineStyle) {
			LineStyle = lineStyle;
		}
		public XlBorderLineStyle LineStyle { get; private set; }
	}
	public class UIBorderInfoRepository {
		readonly List<UIBorderInfoItem> items = new List<UIBorderInfoItem>();
		public UIBorderInfoRepository() {
			XlBorderLineStyle[] styles = { XlBorderLineStyle.None, XlBorderLineStyle.Thin, XlBorderLineStyle.Hair, XlBorderLineStyle.Dotted, XlBorderLineStyle.DashDotDot,
				XlBorderLineStyle.DashDot, XlBorderLineStyle.Dashed, XlBorderLineStyle.Medium, XlBorderLineStyle.MediumDashDotDot, XlBorderLineStyle.SlantDashDot,
				XlBorderLineStyle.MediumDashDot, XlBorderLineStyle.MediumDashed, XlBorderLineStyle.Thick, XlBorderLineStyle.Double };
			foreach (XlBorderLineStyle style in styles)
				items.Add(new UIBorderInfoItem(style));
		}
		public IList<UIBorderInfoItem> Items { get { return items; } }
	}
}
namespace DevExpress.Office.Model {
	using DevExpress.SyvoRia.Model;
	public class ColorModelInfo {
		public ColorModelInfo(Color rgb, bool auto) {
			Rgb = rgb;
			Auto = auto;
		}
		public Color Rgb { get; private set; }
		public bool Auto { get; private set; }
		public Color ToRgb(Palette palette, ThemeColors themeColors) {
			// This stub ignores the themeColors argument and keeps only a plain RGB color or an
			// automatic one, and automatic always resolves to the palette's default background.
			// The library's class also resolves theme-based colors through that argument.
			return Auto ? palette.DefaultBackground : Rgb;
		}
		public static int GetColorIndex(ColorModelInfoCache cache, Color color) {
			return cache.GetIndex(new ColorModelInfo(color, false));
		}
		public static int GetDefaultBackgroundColorIndex(ColorModelInfoCache cache) {
			return cache.GetIndex(new ColorModelInfo(Color.Empty, true));
		}
	}
	public class ColorModelInfoCache {
		readonly List<ColorModelInfo> items = new List<ColorModelInfo>();
		public ColorModelInfo this[int index] { get { return items[index]; } }
		public int GetIndex(ColorModelInfo info) {
			for (int i = 0; i < items.Count; i++)
				if (items[i].Auto == info.Auto && items[i].Rgb.ToArgb() == info.Rgb.ToArgb())
					return i;
			items.Add(info);
			return items.Count - 1;
		}
	}
}
namespace DevExpress.Office.DrawingML {
	public class ThemeColors {
		Color[] accents = { Color.FromArgb(68, 114, 196), Color.FromArgb(237, 125, 49), Color.FromArgb(165, 165, 165), Color.FromArgb(255, 192, 0), Color.FromArgb(91, 155, 213), Color.FromArgb(112, 173, 71) };
		public ThemeColors() {
			Dark1 = Color.Black;
			Light1 = Color.White;
			Dark2 = Color.FromArgb(68, 84, 106);
			Light2 = Color.FromArgb(231, 230, 230);
		}
		public Color Dark1 { get; set; }
		public Color Light1 { get; set; }
		public Color Dark2 { get; set; }
		public Color Light2 { get; set; }
		public Color GetAccent(int index) {
			return accents[index % accents.Length];
		}
		public void SetAccent(int index, Color color) {
			accents[index] = color;
		}
		public ThemeColors Clone() {
			ThemeColors clone = (ThemeColors)MemberwiseClone();
			clone.accents = (Color[])accents.Clone();
			return clone;
		}
	}
	public class OfficeTheme {
		public OfficeTheme() {
			Name = "Office Theme";
			Colors = new ThemeColors();
		}
		public string Name { get; set; }
		public ThemeColors Colors { get; private set; }
		public OfficeTheme Clone() {
			OfficeTheme clone = (OfficeTheme)MemberwiseClone();
			clone.Colors = Colors.Clone();
			return clone;
		}
	}
}
