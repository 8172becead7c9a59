/* Stand-in for the engine's conditional formatting icon sets: which icons each set holds (lowest first),
   their tool tips, and the 16x16 images of the icons, drawn here; also the images of custom document
   properties. */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

namespace DevExpress.SyvoRia.Model {
	public enum IconSetType {
		None,
		NoIcons,
		Arrows3,
		ArrowsGray3,
		Flags3,
		TrafficLights13,
		TrafficLights23,
		Signs3,
		Symbols3,
		Symbols23,
		Stars3,
		Triangles3,
		Arrows4,
		ArrowsGray4,
		RedToBlack4,
		Rating4,
		TrafficLights4,
		Arrows5,
		ArrowsGray5,
		Rating5,
		Quarters5,
		Boxes5
	}
	public enum IconsAllRules {
		NoIcon, GreenUpArrow, YellowSideArrow, RedDownArrow, GrayUpArrow, GraySideArrow, GrayDownArrow, GreenFlag, YellowFlag, RedFlag,
		GreenCircle, YellowCircle, RedCircleWithBorder, GreenTrafficLight, YellowTrafficLight, RedTrafficLight, YellowTriangle, RedDiamond,
		GreenCheckSymbol, YellowExclamationSymbol, RedCrossSymbol, GreenCheck, YellowExclamation, RedCross, YellowUpInclineArrow,
		YellowDownInclineArrow, GrayUpInclineArrow, GrayDownInclineArrow, RedCircle, PinkCircle, GrayCircle, BlackCircle,
		CircleWithOneWhiteQuarter, CircleWithTwoWhiteQuarters, CircleWithThreeWhiteQuarters, WhiteCircle, SignalMeterWithNoFilledBars,
		SignalMeterWithOneFilledBar, SignalMeterWithTwoFilledBars, SignalMeterWithThreeFilledBars, SignalMeterWithFourFilledBars,
		GoldStar, HalfGoldStar, SilverStar, GreenUpTriangle, YellowDash, RedDownTriangle, FourFilledBoxes, ThreeFilledBoxes,
		TwoFilledBoxes, OneFilledBox, ZeroFilledBoxes
	}
	public enum CustomDocumentPropertyType {
		Text,
		DateTime,
		Number,
		YesNo
	}
	public class ConditionalFormattingCustomIcon {
		public ConditionalFormattingCustomIcon(IconSetType iconSet, int iconIndex) {
			IconSet = iconSet;
			IconIndex = iconIndex;
		}
		public IconSetType IconSet { get; private set; }
		public int IconIndex { get; private set; }
	}
	public static class ConditionalFormattingIconsAllRulesInfo {
		static readonly Dictionary<IconSetType, IconsAllRules[]> sets = new Dictionary<IconSetType, IconsAllRules[]>() {
			{ IconSetType.NoIcons, new[] { IconsAllRules.NoIcon } },
			{ IconSetType.Arrows3, new[] { IconsAllRules.RedDownArrow, IconsAllRules.YellowSideArrow, IconsAllRules.GreenUpArrow } },
			{ IconSetType.ArrowsGray3, new[] { IconsAllRules.GrayDownArrow, IconsAllRules.GraySideArrow, IconsAllRules.GrayUpArrow } },
			{ IconSetType.Flags3, new[] { IconsAllRules.RedFlag, IconsAllRules.YellowFlag, IconsAllRules.GreenFlag } },
			{ IconSetType.TrafficLights13, new[] { IconsAllRules.RedCircleWithBorder, IconsAllRules.YellowCircle, IconsAllRules.GreenCircle } },
			{ IconSetType.TrafficLights23, new[] { IconsAllRules.RedTrafficLight, IconsAllRules.YellowTrafficLight, IconsAllRules.GreenTrafficLight } },
			{ IconSetType.Signs3, new[] { IconsAllRules.RedDiamond, IconsAllRules.YellowTriangle, IconsAllRules.GreenCircle } },
			{ IconSetType.Symbols3, new[] { IconsAllRules.RedCrossSymbol, IconsAllRules.YellowExclamationSymbol, IconsAllRules.GreenCheckSymbol } },
			{ IconSetType.Symbols23, new[] { IconsAllRules.RedCross, IconsAllRules.YellowExclamation, IconsAllRules.GreenCheck } },
			{ IconSetType.Stars3, new[] { IconsAllRules.SilverStar, IconsAllRules.HalfGoldStar, IconsAllRules.GoldStar } },
			{ IconSetType.Triangles3, new[] { IconsAllRules.RedDownTriangle, IconsAllRules.YellowDash, IconsAllRules.GreenUpTriangle } },
			{ IconSetType.Arrows4, new[] { IconsAllRules.RedDownArrow, IconsAllRules.YellowDownInclineArrow, IconsAllRules.YellowUpInclineArrow, IconsAllRules.GreenUpArrow } },
			{ IconSetType.ArrowsGray4, new[] { IconsAllRules.GrayDownArrow, IconsAllRules.GrayDownInclineArrow, IconsAllRules.GrayUpInclineArrow, IconsAllRules.GrayUpArrow } },
			{ IconSetType.RedToBlack4, new[] { IconsAllRules.BlackCircle, IconsAllRules.GrayCircle, IconsAllRules.PinkCircle, IconsAllRules.RedCircle } },
			{ IconSetType.Rating4, new[] { IconsAllRules.SignalMeterWithOneFilledBar, IconsAllRules.SignalMeterWithTwoFilledBars, IconsAllRules.SignalMeterWithThreeFilledBars, IconsAllRules.SignalMeterWithFourFilledBars } },
			{ IconSetType.TrafficLights4, new[] { IconsAllRules.BlackCircle, IconsAllRules.RedTrafficLight, IconsAllRules.YellowTrafficLight, IconsAllRules.GreenTrafficLight } },
			{ IconSetType.Arrows5, new[] { IconsAllRules.RedDownArrow, IconsAllRules.YellowDownInclineArrow, IconsAllRules.YellowSideArrow, IconsAllRules.YellowUpInclineArrow, IconsAllRules.GreenUpArrow } },
			{ IconSetType.ArrowsGray5, new[] { IconsAllRules.GrayDownArrow, IconsAllRules.GrayDownInclineArrow, IconsAllRules.GraySideArrow, IconsAllRules.GrayUpInclineArrow, IconsAllRules.GrayUpArrow } },
			{ IconSetType.Rating5, new[] { IconsAllRules.SignalMeterWithNoFilledBars, IconsAllRules.SignalMeterWithOneFilledBar, IconsAllRules.SignalMeterWithTwoFilledBars, IconsAllRules.SignalMeterWithThreeFilledBars, IconsAllRules.SignalMeterWithFourFilledBars } },
			{ IconSetType.Quarters5, new[] { IconsAllRules.WhiteCircle, IconsAllRules.CircleWithThreeWhiteQuarters, IconsAllRules.CircleWithTwoWhiteQuarters, IconsAllRules.CircleWithOneWhiteQuarter, IconsAllRules.BlackCircle } },
			{ IconSetType.Boxes5, new[] { IconsAllRules.ZeroFilledBoxes, IconsAllRules.OneFilledBox, IconsAllRules.TwoFilledBoxes, IconsAllRules.ThreeFilledBoxes, IconsAllRules.FourFilledBoxes } }
		};
		static readonly Dictionary<IconsAllRules, ConditionalFormattingCustomIcon> iconsInfo = new Dictionary<IconsAllRules, ConditionalFormattingCustomIcon>();
		static readonly Dictionary<IconsAllRules, string> iconToolTips = new Dictionary<IconsAllRules, string>();
		static ConditionalFormattingIconsAllRulesInfo() {
			foreach (KeyValuePair<IconSetType, IconsAllRules[]> set in sets)
				for (int i = 0; i < set.Value.Length; i++)
					if (!iconsInfo.ContainsKey(set.Value[i]))
						iconsInfo.Add(set.Value[i], new ConditionalFormattingCustomIcon(set.Key, i));
			foreach (IconsAllRules icon in Enum.GetValues(typeof(IconsAllRules)))
				iconToolTips[icon] = SplitWords(icon.ToString());
		}
		public static Dictionary<IconsAllRules, string> IconToolTips { get { return iconToolTips; } }
		public static Dictionary<IconsAllRules, ConditionalFormattingCustomIcon> IconsInfo { get { return iconsInfo; } }
		public static IconsAllRules GetIcons(ConditionalFormattingCustomIcon icon) {
			return GetIcon(icon.IconSet, icon.IconIndex);
		}
		internal static IconsAllRules GetIcon(IconSetType iconSet, int iconIndex) {
			IconsAllRules[] icons;
			if (!sets.TryGetValue(iconSet, out icons) || iconIndex < 0 || iconIndex >= icons.Length)
				return IconsAllRules.NoIcon;
			return icons[iconIndex];
		}
		static string SplitWords(string name) {
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < name.Length; i++) {
				if (i > 0 && char.IsUpper(name[i]))
					result.Append(' ');
				result.Append(name[i]);
			}
			return result.ToString();
		}
	}
	public static class ConditionalFormattingIconSet {
		const int size = 16;
		static readonly Color green = Color.FromArgb(0, 176, 80), yellow = Color.FromArgb(255, 192, 0), red = Color.FromArgb(192, 0, 0), gray = Color.FromArgb(128, 128, 128);
		public static Image GetImage(IconSetType iconSet, int iconIndex) {
			return GetImage(ConditionalFormattingIconsAllRulesInfo.GetIcon(iconSet, iconIndex));
		}
		static Image GetImage(IconsAllRules icon) {
			Bitmap bitmap = new Bitmap(size, size);
			using (Graphics graphics = Graphics.FromImage(bitmap)) {
				graphics.SmoothingMode = SmoothingMode.AntiAlias;
				Draw(graphics, icon);
			}
			return bitmap;
		}
		static void Draw(Graphics g, IconsAllRules icon) {
			string name = icon.ToString();
			Color color = name.StartsWith("Green") ? green : name.StartsWith("Yellow") ? yellow : name.StartsWith("Red") ? red : name.StartsWith("Pink") ? Color.FromArgb(255, 150, 150) : name.StartsWith("Black") ? Color.Black : gray;
			switch (icon) {
				case IconsAllRules.NoIcon:
					return;
				case IconsAllRules.GreenUpArrow: case IconsAllRules.GrayUpArrow: DrawArrow(g, color, 90); return;
				case IconsAllRules.YellowSideArrow: case IconsAllRules.GraySideArrow: DrawArrow(g, color, 0); return;
				case IconsAllRules.RedDownArrow: case IconsAllRules.GrayDownArrow: DrawArrow(g, color, -90); return;
				case IconsAllRules.YellowUpInclineArrow: case IconsAllRules.GrayUpInclineArrow: DrawArrow(g, color, 45); return;
				case IconsAllRules.YellowDownInclineArrow: case IconsAllRules.GrayDownInclineArrow: DrawArrow(g, color, -45); return;
				case IconsAllRules.GreenFlag: case IconsAllRules.YellowFlag: case IconsAllRules.RedFlag:
					g.DrawLine(Pens.Black, 3, 1, 3, 15);
					g.FillPolygon(new SolidBrush(color), new[] { new Point(4, 1), new Point(14, 5), new Point(4, 9) });
					return;
				case IconsAllRules.GreenTrafficLight: case IconsAllRules.YellowTrafficLight: case IconsAllRules.RedTrafficLight:
					g.FillEllipse(Brushes.Black, 0, 0, 15, 15);
					g.FillEllipse(new SolidBrush(color), 3, 3, 9, 9);
					return;
				case IconsAllRules.YellowTriangle: case IconsAllRules.GreenUpTriangle:
					g.FillPolygon(new SolidBrush(color), new[] { new Point(8, 2), new Point(15, 14), new Point(1, 14) });
					return;
				case IconsAllRules.RedDownTriangle:
					g.FillPolygon(new SolidBrush(color), new[] { new Point(1, 2), new Point(15, 2), new Point(8, 14) });
					return;
				case IconsAllRules.RedDiamond:
					g.FillPolygon(new SolidBrush(color), new[] { new Point(8, 1), new Point(15, 8), new Point(8, 15), new Point(1, 8) });
					return;
				case IconsAllRules.YellowDash:
					g.FillRectangle(new SolidBrush(color), 2, 6, 12, 4);
					return;
				case IconsAllRules.GreenCheckSymbol: case IconsAllRules.YellowExclamationSymbol: case IconsAllRules.RedCrossSymbol:
					g.FillEllipse(new SolidBrush(color), 0, 0, 15, 15);
					DrawSymbol(g, Color.White, icon);
					return;
				case IconsAllRules.GreenCheck: case IconsAllRules.YellowExclamation: case IconsAllRules.RedCross:
					DrawSymbol(g, color, icon);
					return;
				case IconsAllRules.GoldStar: case IconsAllRules.HalfGoldStar: case IconsAllRules.SilverStar:
					DrawStar(g, icon == IconsAllRules.SilverStar ? 0 : icon == IconsAllRules.HalfGoldStar ? 8 : 16);
					return;
				case IconsAllRules.WhiteCircle: case IconsAllRules.CircleWithOneWhiteQuarter: case IconsAllRules.CircleWithTwoWhiteQuarters: case IconsAllRules.CircleWithThreeWhiteQuarters:
					int white = icon == IconsAllRules.WhiteCircle ? 4 : icon == IconsAllRules.CircleWithThreeWhiteQuarters ? 3 : icon == IconsAllRules.CircleWithTwoWhiteQuarters ? 2 : 1;
					g.FillEllipse(Brushes.Black, 1, 1, 14, 14);
					g.FillPie(Brushes.White, 1, 1, 14, 14, -90 - 90 * white, 90 * white);
					g.DrawEllipse(Pens.Black, 1, 1, 14, 14);
					return;
			}
			if (name.StartsWith("SignalMeter")) {
				int filled = Array.IndexOf(new[] { "No", "One", "Two", "Three", "Four" }, name.Substring(15, name.IndexOf("Filled") - 15));
				for (int i = 0; i < 4; i++)
					g.FillRectangle(i < filled ? Brushes.RoyalBlue : Brushes.LightGray, 1 + i * 4, 12 - i * 3, 3, 3 + i * 3);
			}
			else if (name.EndsWith("Boxes") || name.EndsWith("Box")) {
				int filled = Array.IndexOf(new[] { "Zero", "One", "Two", "Three", "Four" }, name.Substring(0, name.IndexOf("Filled")));
				for (int i = 0; i < 4; i++)
					g.FillRectangle(i < filled ? Brushes.DimGray : Brushes.Gainsboro, 1 + (i % 2) * 7, 1 + (i / 2) * 7, 6, 6);
			}
			else
				g.FillEllipse(new SolidBrush(color), 1, 1, 14, 14);
		}
		static void DrawArrow(Graphics g, Color color, float angle) {
			GraphicsState state = g.Save();
			g.TranslateTransform(8, 8);
			g.RotateTransform(-angle);
			g.FillPolygon(new SolidBrush(color), new[] { new PointF(-7, -2), new PointF(0, -2), new PointF(0, -6), new PointF(7, 0), new PointF(0, 6), new PointF(0, 2), new PointF(-7, 2) });
			g.Restore(state);
		}
		static void DrawSymbol(Graphics g, Color color, IconsAllRules icon) {
			using (Pen pen = new Pen(color, 2.5f)) {
				string name = icon.ToString();
				if (name.Contains("Check"))
					g.DrawLines(pen, new[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
				else if (name.Contains("Exclamation")) {
					g.DrawLine(pen, 8, 3, 8, 9);
					g.DrawLine(pen, 8, 11, 8, 13);
				}
				else {
					g.DrawLine(pen, 4, 4, 11, 11);
					g.DrawLine(pen, 11, 4, 4, 11);
				}
			}
		}
		static void DrawStar(Graphics g, int goldWidth) {
			PointF[] points = new PointF[10];
			for (int i = 0; i < 10; i++) {
				double radius = i % 2 == 0 ? 7.5 : 3;
				double angle = Math.PI * (i * 36 - 90) / 180;
				points[i] = new PointF((float)(8 + radius * Math.Cos(angle)), (float)(8 + radius * Math.Sin(angle)));
			}
			g.FillPolygon(Brushes.Silver, points);
			GraphicsState state = g.Save();
			g.SetClip(new Rectangle(0, 0, goldWidth, size));
			g.FillPolygon(Brushes.Gold, points);
			g.Restore(state);
		}
	}
	public static class DocumentCustomPropertyImages {
		public static bool IsSvgAllowed { get; set; }
		public static Image GetImage(bool error) {
			Bitmap bitmap = new Bitmap(16, 16);
			using (Graphics g = Graphics.FromImage(bitmap)) {
				g.SmoothingMode = SmoothingMode.AntiAlias;
				if (error) {
					g.FillEllipse(Brushes.Firebrick, 1, 1, 14, 14);
					g.DrawLine(new Pen(Color.White, 2), 5, 5, 11, 11);
					g.DrawLine(new Pen(Color.White, 2), 11, 5, 5, 11);
				}
				else {
					g.DrawEllipse(new Pen(Color.SteelBlue, 2), 1, 5, 8, 6);
					g.DrawEllipse(new Pen(Color.SteelBlue, 2), 7, 5, 8, 6);
				}
			}
			return bitmap;
		}
	}
}
