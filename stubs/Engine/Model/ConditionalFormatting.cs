/* Stand-in for the engine's conditional formatting as the dialogs show it: the rule view infos of the
   rules manager, the differential (merged) formats of formula rules, gradient variants, and the icon sets. */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Export.Xl;

namespace DevExpress.SyvoRia.Model {
	public enum ConditionalFormattingType {
		Formula,
		ColorScale,
		DataBar,
		IconSet
	}
	public enum ConditionalFormattingValueObjectType {
		Number,
		Percent,
		Formula,
		Percentile,
		Min,
		Max,
		AutoMin,
		AutoMax
	}
	public enum ConditionalFormattingDataBarDirection {
		Context,
		LeftToRight,
		RightToLeft
	}
	public enum ConditionalFormattingDataBarAxisPosition {
		Automatic,
		Midpoint,
		None
	}
	public enum ModelFillType {
		Pattern,
		Gradient
	}
	public enum ModelGradientFillType {
		Linear,
		Path
	}
	public interface IConditionalFormattingViewInfo {
		ConditionalFormattingType Type { get; }
		IList<int> OwnerIndexes { get; }
		string Reference { get; }
	}
	public abstract class ConditionalFormattingViewInfoBase : IConditionalFormattingViewInfo {
		readonly List<int> ownerIndexes = new List<int>();
		protected ConditionalFormattingViewInfoBase(ConditionalFormattingType type) {
			Type = type;
		}
		public ConditionalFormattingType Type { get; private set; }
		public IList<int> OwnerIndexes { get { return ownerIndexes; } }
		public string Reference { get; set; }
		public bool StopIfTrue { get; set; }
	}
	public class ConditionalFormattingValueViewInfo {
		public ConditionalFormattingValueObjectType ValueType { get; set; }
		public string Value { get; set; }
		public bool IsValid { get; set; }
	}
	public class ColorScaleConditionalFormattingViewInfo : ConditionalFormattingViewInfoBase {
		public ColorScaleConditionalFormattingViewInfo()
			: base(ConditionalFormattingType.ColorScale) {
			LowPoint = new ConditionalFormattingValueViewInfo();
			MiddlePoint = new ConditionalFormattingValueViewInfo();
			HighPoint = new ConditionalFormattingValueViewInfo();
		}
		public ConditionalFormattingValueViewInfo LowPoint { get; private set; }
		public ConditionalFormattingValueViewInfo MiddlePoint { get; private set; }
		public ConditionalFormattingValueViewInfo HighPoint { get; private set; }
		public Color? LowPointColor { get; set; }
		public Color? MiddlePointColor { get; set; }
		public Color? HighPointColor { get; set; }
	}
	public class DataBarConditionalFormattingViewInfo : ConditionalFormattingViewInfoBase {
		public DataBarConditionalFormattingViewInfo()
			: base(ConditionalFormattingType.DataBar) {
			BorderColor = Color.Empty;
			NegativeValueBorderColor = Color.Empty;
			LowBound = new ConditionalFormattingValueViewInfo();
			HighBound = new ConditionalFormattingValueViewInfo();
		}
		public ConditionalFormattingValueViewInfo LowBound { get; private set; }
		public ConditionalFormattingValueViewInfo HighBound { get; private set; }
		public ConditionalFormattingDataBarDirection DataBarDirection { get; set; }
		public bool GradientFill { get; set; }
		public Color FillColor { get; set; }
		public Color BorderColor { get; set; }
		public Color NegativeValueBorderColor { get; set; }
		public Color NegativeValueFillColor { get; set; }
		public ConditionalFormattingDataBarAxisPosition AxisPosition { get; set; }
		public Color AxisColor { get; set; }
	}
	public class CustomIconViewInfo {
		public CustomIconViewInfo(IconSetType iconSet, int iconIndex) {
			IconSet = iconSet;
			IconIndex = iconIndex;
			IsValid = true;
		}
		public CustomIconViewInfo() {
		}
		public IconSetType IconSet { get; private set; }
		public int IconIndex { get; private set; }
		public bool IsValid { get; private set; }
		public ConditionalFormattingValueObjectType ValueType { get; set; }
		public string Value { get; set; }
	}
	public class IconSetConditionalFormattingViewInfo : ConditionalFormattingViewInfoBase {
		readonly List<CustomIconViewInfo> customIcons = new List<CustomIconViewInfo>();
		public IconSetConditionalFormattingViewInfo(IEnumerable<CustomIconViewInfo> icons)
			: base(ConditionalFormattingType.IconSet) {
			customIcons.AddRange(icons);
		}
		public IList<CustomIconViewInfo> CustomIcons { get { return customIcons; } }
		public CustomIconViewInfo FourthCustomIcon { get { return GetIcon(3); } }
		public CustomIconViewInfo FifthCustomIcon { get { return GetIcon(4); } }
		CustomIconViewInfo GetIcon(int index) {
			return index < customIcons.Count ? customIcons[index] : new CustomIconViewInfo();
		}
	}
	public class FormulaConditionalFormattingViewInfoBase : ConditionalFormattingViewInfoBase {
		public FormulaConditionalFormattingViewInfoBase(MergedDifferentialFormat format)
			: base(ConditionalFormattingType.Formula) {
			Format = format;
		}
		public MergedDifferentialFormat Format { get; private set; }
		public string Condition { get; set; }
	}
	#region Merged formats
	public class MergedFontInfo {
		public Color? Color { get; set; }
		public XlUnderlineType? Underline { get; set; }
		public bool? Bold { get; set; }
		public bool? Italic { get; set; }
		public bool? StrikeThrough { get; set; }
		internal bool IsDefault { get { return !Color.HasValue && !Underline.HasValue && !Bold.HasValue && !Italic.HasValue && !StrikeThrough.HasValue; } }
	}
	public class MergedBorderInfo {
		public XlBorderLineStyle? LeftLineStyle { get; set; }
		public Color? LeftColor { get; set; }
		public XlBorderLineStyle? RightLineStyle { get; set; }
		public Color? RightColor { get; set; }
		public XlBorderLineStyle? TopLineStyle { get; set; }
		public Color? TopColor { get; set; }
		public XlBorderLineStyle? BottomLineStyle { get; set; }
		public Color? BottomColor { get; set; }
		internal bool IsDefault { get { return !LeftLineStyle.HasValue && !RightLineStyle.HasValue && !TopLineStyle.HasValue && !BottomLineStyle.HasValue; } }
	}
	public class MergedPatternFill {
		public XlPatternType? PatternType { get; set; }
		public Color? ForeColor { get; set; }
		public Color? BackColor { get; set; }
	}
	public class ConvergenceInfo : IConvergenceInfo {
		public ConvergenceInfo(float left, float right, float top, float bottom) {
			Left = left;
			Right = right;
			Top = top;
			Bottom = bottom;
		}
		public float Left { get; private set; }
		public float Right { get; private set; }
		public float Top { get; private set; }
		public float Bottom { get; private set; }
	}
	public interface IConvergenceInfo {
		float Left { get; }
		float Right { get; }
		float Top { get; }
		float Bottom { get; }
	}
	public class MergedGradientFill {
		public MergedGradientFill() {
			Convergence = new ConvergenceInfo(0, 0, 0, 0);
		}
		public ModelGradientFillType GradientType { get; set; }
		public double Degree { get; set; }
		public IConvergenceInfo Convergence { get; set; }
		public Color? FirstStopColor { get; set; }
		public Color? SecondStopColor { get; set; }
		public bool IsSingleColorBothEnds { get; set; }
		public Color GetFirstStopColor(DocumentModel documentModel) {
			return FirstStopColor ?? documentModel.StyleSheet.Palette.DefaultBackground;
		}
		public Color GetSecondStopColor(DocumentModel documentModel) {
			return SecondStopColor ?? documentModel.OfficeTheme.Colors.GetAccent(0);
		}
	}
	public class MergedFillInfo {
		public MergedFillInfo() {
			PatternFill = new MergedPatternFill();
			GradientFill = new MergedGradientFill();
		}
		public ModelFillType? FillType { get; set; }
		public MergedPatternFill PatternFill { get; private set; }
		public MergedGradientFill GradientFill { get; private set; }
	}
	public class MergedDifferentialFormat {
		public MergedDifferentialFormat() {
			Fill = new MergedFillInfo();
			Border = new MergedBorderInfo();
			Font = new MergedFontInfo();
		}
		public MergedFillInfo Fill { get; private set; }
		public MergedBorderInfo Border { get; private set; }
		public MergedFontInfo Font { get; private set; }
		public string NumberFormatCode { get; set; }
		public bool IsDefault { get { return !Fill.FillType.HasValue && Border.IsDefault && Font.IsDefault && NumberFormatCode == null; } }
	}
	public class GradientVariantInfo {
		public GradientVariantInfo(IConvergenceInfo convergence, ModelGradientFillType gradientType, double degree, bool isSingleColorBothEnds) {
			Convergence = convergence;
			GradientType = gradientType;
			Degree = degree;
			IsSingleColorBothEnds = isSingleColorBothEnds;
		}
		public GradientVariantInfo(MergedGradientFill fill)
			: this(fill.Convergence, fill.GradientType, fill.Degree, fill.IsSingleColorBothEnds) {
		}
		public IConvergenceInfo Convergence { get; private set; }
		public ModelGradientFillType GradientType { get; private set; }
		public double Degree { get; private set; }
		public bool IsSingleColorBothEnds { get; private set; }
	}
	#endregion
}
