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
	// The icons are missing art: each is a blank placeholder of the icon size.
	public static class ConditionalFormattingIconSet {
		const int size = 16;
		public static Image GetImage(IconSetType iconSet, int iconIndex) {
			return new Bitmap(size, size);
		}
	}
	public static class DocumentCustomPropertyImages {
		public static bool IsSvgAllowed { get; set; }
		public static Image GetImage(bool error) {
			return new Bitmap(16, 16);
		}
	}
}
