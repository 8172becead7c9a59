/* Stand-in for the engine's conditional formatting view models. A quick rule (highlight cells, text, between,
   date occurring, duplicate values, top/bottom, above/below average) adds a rule with the chosen style and
   values for the selection to the active sheet. The new/edit rule form makes a color scale, data bar or icon
   set rule with the value types and values of its points, or a rule with a differential format whose
   condition is the rule type and what its page sets; its negative value and axis settings go back to it
   through its data bar form. The rules manager shows the rules of the selection or of a sheet and applies
   each change to the sheets at once. The model keeps a rule as its view info; a format rule records its
   condition as text, which the stand-in does not evaluate. */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Model;
using ValueObjectType = DevExpress.SyvoRia.Model.ConditionalFormattingValueObjectType;

namespace DevExpress.SyvoRia.Forms {
	static class ConditionalFormattingHelper {
		static readonly string[] styles = { "Light Red Fill with Dark Red Text", "Yellow Fill with Dark Yellow Text", "Green Fill with Dark Green Text", "Light Red Fill", "Red Text", "Red Border" };
		static readonly Color[] fillColors = { Color.FromArgb(255, 199, 206), Color.FromArgb(255, 235, 156), Color.FromArgb(198, 239, 206), Color.FromArgb(255, 199, 206), Color.Empty, Color.Empty };
		static readonly Color[] textColors = { Color.FromArgb(156, 0, 6), Color.FromArgb(156, 87, 0), Color.FromArgb(0, 97, 0), Color.Empty, Color.FromArgb(156, 0, 6), Color.Empty };
		internal static List<string> CreateList(params string[] items) {
			return new List<string>(items);
		}
		// the chosen item of a list, none when a typed text matches no item
		internal static string GetItem(List<string> items, int index) {
			return index >= 0 && index < items.Count ? items[index] : string.Empty;
		}
		internal static List<string> CreateStyles() {
			return CreateList(styles);
		}
		internal static MergedDifferentialFormat CreateStyleFormat(int index) {
			MergedDifferentialFormat format = new MergedDifferentialFormat();
			if (index < 0 || index >= styles.Length)
				return format;
			if (!fillColors[index].IsEmpty) {
				format.Fill.FillType = ModelFillType.Pattern;
				format.Fill.PatternFill.PatternType = XlPatternType.Solid;
				format.Fill.PatternFill.ForeColor = fillColors[index];
				format.Fill.PatternFill.BackColor = fillColors[index];
			}
			if (!textColors[index].IsEmpty)
				format.Font.Color = textColors[index];
			if (styles[index] == "Red Border") {
				MergedBorderInfo border = format.Border;
				border.LeftLineStyle = border.RightLineStyle = border.TopLineStyle = border.BottomLineStyle = XlBorderLineStyle.Thin;
				border.LeftColor = border.RightColor = border.TopColor = border.BottomColor = Color.FromArgb(156, 0, 6);
			}
			return format;
		}
		internal static DocumentModel GetDocumentModel(ISpreadsheetControl control) {
			return control.InnerControl.DocumentModel;
		}
		internal static string GetSelectionReference(ISpreadsheetControl control) {
			return GetDocumentModel(control).ActiveSheet.Selection.ActiveRange.ToString(true, false);
		}
		internal static void AddRule(ISpreadsheetControl control, ConditionalFormattingViewInfoBase rule) {
			rule.Reference = GetSelectionReference(control);
			GetDocumentModel(control).ActiveSheet.ConditionalFormattings.Insert(0, rule);
			control.InnerControl.RaiseUpdateUI();
		}
	}
	#region Quick rules
	public abstract class ConditionalFormattingViewModelBase : ReferenceEditViewModel {
		protected ConditionalFormattingViewModelBase(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control) {
			CommandId = commandId;
			Styles = ConditionalFormattingHelper.CreateStyles();
		}
		public SpreadsheetCommandId CommandId { get; private set; }
		public List<string> Styles { get; private set; }
		public int StyleIndex { get; set; }
		protected virtual string ConditionValue { get { return null; } }
		public virtual bool Validate() {
			return true;
		}
		public void ApplyChanges() {
			string condition = CommandId.ToString().Replace("ConditionalFormatting", string.Empty).Replace("RuleCommand", string.Empty);
			FormulaConditionalFormattingViewInfoBase rule = new FormulaConditionalFormattingViewInfoBase(ConditionalFormattingHelper.CreateStyleFormat(StyleIndex));
			rule.Condition = (condition + " " + ConditionValue).Trim();
			ConditionalFormattingHelper.AddRule(Control, rule);
		}
	}
	public class ConditionalFormattingHighlightCellsRuleViewModel : ConditionalFormattingViewModelBase {
		public ConditionalFormattingHighlightCellsRuleViewModel(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control, commandId) {
		}
		public string Value { get; set; }
		protected override string ConditionValue { get { return Value; } }
		public override bool Validate() {
			return !string.IsNullOrEmpty(Value);
		}
	}
	public class ConditionalFormattingTextRuleViewModel : ConditionalFormattingHighlightCellsRuleViewModel {
		public ConditionalFormattingTextRuleViewModel(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control, commandId) {
		}
	}
	public class ConditionalFormattingBetweenRuleViewModel : ConditionalFormattingViewModelBase {
		public ConditionalFormattingBetweenRuleViewModel(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control, commandId) {
		}
		public string LowValue { get; set; }
		public string HighValue { get; set; }
		protected override string ConditionValue { get { return LowValue + " and " + HighValue; } }
	}
	public class ConditionalFormattingDateOccurringRuleViewModel : ConditionalFormattingViewModelBase {
		public ConditionalFormattingDateOccurringRuleViewModel(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control, commandId) {
			Conditions = ConditionalFormattingHelper.CreateList("Yesterday", "Today", "Tomorrow", "In the last 7 days", "Last week", "This week", "Next week", "Last month", "This month", "Next month");
		}
		public List<string> Conditions { get; private set; }
		public int ConditionIndex { get; set; }
		protected override string ConditionValue { get { return ConditionalFormattingHelper.GetItem(Conditions, ConditionIndex); } }
	}
	public class ConditionalFormattingDuplicateValuesRuleViewModel : ConditionalFormattingViewModelBase {
		public ConditionalFormattingDuplicateValuesRuleViewModel(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control, commandId) {
			Conditions = ConditionalFormattingHelper.CreateList("Duplicate", "Unique");
		}
		public List<string> Conditions { get; private set; }
		public int ConditionIndex { get; set; }
		protected override string ConditionValue { get { return ConditionalFormattingHelper.GetItem(Conditions, ConditionIndex); } }
	}
	public class ConditionalFormattingTopBottomRuleViewModel : ConditionalFormattingViewModelBase {
		public ConditionalFormattingTopBottomRuleViewModel(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control, commandId) {
			Rank = 10;
		}
		public int Rank { get; set; }
		protected override string ConditionValue { get { return Rank.ToString(); } }
	}
	public class ConditionalFormattingAverageRuleViewModel : ConditionalFormattingViewModelBase {
		public ConditionalFormattingAverageRuleViewModel(ISpreadsheetControl control, SpreadsheetCommandId commandId)
			: base(control, commandId) {
		}
	}
	#endregion
	#region New or edited rule
	public class ConditionalFormattingRuleViewModelBase : FormViewModelBase, IReferenceEditViewModel {
		static readonly string[] ruleTypes = { "Format all cells based on their values", "Format only cells that contain", "Format only top or bottom ranked values",
			"Format only values that are above or below average", "Format only unique or duplicate values", "Use a formula to determine which cells to format" };
		static readonly string[] valueTypes = { "Number", "Percent", "Formula", "Percentile" };
		// the value types of the color scale points, data bar bounds and icons, in the order of their lists
		static readonly ValueObjectType[] pointTypes = { ValueObjectType.Number, ValueObjectType.Percent, ValueObjectType.Formula, ValueObjectType.Percentile };
		static readonly ValueObjectType[] lowPointTypes = { ValueObjectType.Min, ValueObjectType.Number, ValueObjectType.Percent, ValueObjectType.Formula, ValueObjectType.Percentile };
		static readonly ValueObjectType[] highPointTypes = { ValueObjectType.Max, ValueObjectType.Number, ValueObjectType.Percent, ValueObjectType.Formula, ValueObjectType.Percentile };
		static readonly ValueObjectType[] lowBoundTypes = { ValueObjectType.AutoMin, ValueObjectType.Min, ValueObjectType.Number, ValueObjectType.Percent, ValueObjectType.Formula, ValueObjectType.Percentile };
		static readonly ValueObjectType[] highBoundTypes = { ValueObjectType.AutoMax, ValueObjectType.Max, ValueObjectType.Number, ValueObjectType.Percent, ValueObjectType.Formula, ValueObjectType.Percentile };
		readonly ISpreadsheetControl control;
		readonly string initialCondition;
		readonly string readCondition;
		int ruleType;
		ConditionalFormattingCellsBasedOnValuesType formatCellsBasedOnValuesType;
		bool hasMiddlePoint;
		Color lowPointColor, middlePointColor, highPointColor;
		IconSetType iconSetRule = IconSetType.None;
		int iconCount = 3;
		IconsAllRules firstIcon, secondIcon, thirdIcon, fourthIcon, fifthIcon;
		bool isCustom, reverseIconOrder;
		readonly ValueObjectType[] iconValueTypes = new ValueObjectType[5];
		readonly string[] iconValues = new string[5];
		public ConditionalFormattingRuleViewModelBase(ISpreadsheetControl control, IConditionalFormattingViewInfo rule) {
			this.control = control;
			IsNewRuleViewModel = rule == null;
			Format = new MergedDifferentialFormat();
			FillColor = Color.FromArgb(99, 142, 198);
			BorderColor = FillColor;
			GradientFill = true;
			IsNegativeFillColorSameAsPositive = true;
			IsNegativeBorderColorSameAsPositive = true;
			NegativeValueFillColor = Color.Red;
			NegativeValueBorderColor = Color.Red;
			AxisColor = Color.Black;
			CreateLists();
			UpdatePointsColorValues();
			if (rule != null)
				ReadRule(rule);
			initialCondition = rule is FormulaConditionalFormattingViewInfoBase ? ((FormulaConditionalFormattingViewInfoBase)rule).Condition : null;
			readCondition = GetCondition();
		}
		void CreateLists() {
			RuleTypeList = ConditionalFormattingHelper.CreateList(ruleTypes);
			LowPointValueTypeList = ConditionalFormattingHelper.CreateList("Lowest Value", "Number", "Percent", "Formula", "Percentile");
			MiddlePointValueTypeList = ConditionalFormattingHelper.CreateList(valueTypes);
			HighPointValueTypeList = ConditionalFormattingHelper.CreateList("Highest Value", "Number", "Percent", "Formula", "Percentile");
			LowBoundValueTypeList = ConditionalFormattingHelper.CreateList("Automatic", "Lowest Value", "Number", "Percent", "Formula", "Percentile");
			HighBoundValueTypeList = ConditionalFormattingHelper.CreateList("Automatic", "Highest Value", "Number", "Percent", "Formula", "Percentile");
			DataBarFillTypeList = ConditionalFormattingHelper.CreateList("Solid Fill", "Gradient Fill");
			DataBarBorderTypeList = ConditionalFormattingHelper.CreateList("No Border", "Solid Border");
			DataBarDirectionList = ConditionalFormattingHelper.CreateList("Context", "Left-to-Right", "Right-to-Left");
			ValueTypeList = new List<ValueObjectType>(pointTypes);
			FormatCellsThatContainTypeList = ConditionalFormattingHelper.CreateList("Cell Value", "Specific Text", "Dates Occurring", "Blanks", "No Blanks", "Errors", "No Errors");
			ConditionalFormattingCellValueOperatorTypeList = ConditionalFormattingHelper.CreateList("between", "not between", "equal to", "not equal to", "greater than", "less than", "greater than or equal to", "less than or equal to");
			ConditionalFormattingTextConditionList = ConditionalFormattingHelper.CreateList("containing", "not containing", "beginning with", "ending with");
			ConditionalFormattingTimePeriodList = ConditionalFormattingHelper.CreateList("Yesterday", "Today", "Tomorrow", "In the last 7 days", "Last week", "This week", "Next week", "Last month", "This month", "Next month");
			ConditionalFormattingRankDirectionList = ConditionalFormattingHelper.CreateList("Top", "Bottom");
			ConditionalFormattingSpecialConditionList = ConditionalFormattingHelper.CreateList("duplicate", "unique");
			ConditionalFormattingAverageConditionList = ConditionalFormattingHelper.CreateList("above", "below", "equal or above", "equal or below");
		}
		void ReadRule(IConditionalFormattingViewInfo rule) {
			ColorScaleConditionalFormattingViewInfo colorScale = rule as ColorScaleConditionalFormattingViewInfo;
			DataBarConditionalFormattingViewInfo dataBar = rule as DataBarConditionalFormattingViewInfo;
			IconSetConditionalFormattingViewInfo iconSet = rule as IconSetConditionalFormattingViewInfo;
			FormulaConditionalFormattingViewInfoBase formula = rule as FormulaConditionalFormattingViewInfoBase;
			if (colorScale != null) {
				formatCellsBasedOnValuesType = colorScale.MiddlePoint.IsValid ? ConditionalFormattingCellsBasedOnValuesType.Formatvalues3Point : ConditionalFormattingCellsBasedOnValuesType.Formatvalues2Point;
				hasMiddlePoint = colorScale.MiddlePoint.IsValid;
				lowPointColor = colorScale.LowPointColor ?? lowPointColor;
				middlePointColor = colorScale.MiddlePointColor ?? middlePointColor;
				highPointColor = colorScale.HighPointColor ?? highPointColor;
				LowPointValueTypeIndex = Array.IndexOf(lowPointTypes, colorScale.LowPoint.ValueType);
				LowPointValue = colorScale.LowPoint.Value;
				MiddlePointValueTypeIndex = Array.IndexOf(pointTypes, colorScale.MiddlePoint.ValueType);
				MiddlePointValue = colorScale.MiddlePoint.Value;
				HighPointValueTypeIndex = Array.IndexOf(highPointTypes, colorScale.HighPoint.ValueType);
				HighPointValue = colorScale.HighPoint.Value;
			}
			else if (dataBar != null) {
				formatCellsBasedOnValuesType = ConditionalFormattingCellsBasedOnValuesType.DataBar;
				DataBarDirection = dataBar.DataBarDirection;
				GradientFill = dataBar.GradientFill;
				FillColor = dataBar.FillColor;
				HaveBorder = !dataBar.BorderColor.IsEmpty;
				BorderColor = HaveBorder ? dataBar.BorderColor : BorderColor;
				// a negative colour that is the positive one reads as the same as positive
				IsNegativeFillColorSameAsPositive = dataBar.NegativeValueFillColor == dataBar.FillColor;
				NegativeValueFillColor = IsNegativeFillColorSameAsPositive ? NegativeValueFillColor : dataBar.NegativeValueFillColor;
				IsNegativeBorderColorSameAsPositive = !HaveBorder || dataBar.NegativeValueBorderColor == dataBar.BorderColor;
				NegativeValueBorderColor = IsNegativeBorderColorSameAsPositive ? NegativeValueBorderColor : dataBar.NegativeValueBorderColor;
				AxisPosition = dataBar.AxisPosition;
				AxisColor = dataBar.AxisColor;
				LowBoundValueTypeIndex = Array.IndexOf(lowBoundTypes, dataBar.LowBound.ValueType);
				LowBoundValue = dataBar.LowBound.Value;
				HighBoundValueTypeIndex = Array.IndexOf(highBoundTypes, dataBar.HighBound.ValueType);
				HighBoundValue = dataBar.HighBound.Value;
			}
			else if (iconSet != null) {
				formatCellsBasedOnValuesType = ConditionalFormattingCellsBasedOnValuesType.IconSets;
				iconCount = iconSet.CustomIcons.Count;
				IconsAllRules[] icons = new IconsAllRules[5];
				for (int i = 0; i < iconCount && i < icons.Length; i++) {
					CustomIconViewInfo icon = iconSet.CustomIcons[i];
					icons[i] = ConditionalFormattingIconsAllRulesInfo.GetIcons(new ConditionalFormattingCustomIcon(icon.IconSet, icon.IconIndex));
					iconSetRule = i == 0 || icon.IconSet == iconSetRule ? icon.IconSet : IconSetType.None;
					iconValueTypes[i] = icon.ValueType;
					iconValues[i] = icon.Value;
				}
				isCustom = iconSetRule == IconSetType.None;
				// a set's icons written in reverse order start with its last icon
				reverseIconOrder = !isCustom && iconCount > 1 && iconSet.CustomIcons[0].IconIndex == iconCount - 1;
				firstIcon = icons[0];
				secondIcon = icons[1];
				thirdIcon = icons[2];
				fourthIcon = icons[3];
				fifthIcon = icons[4];
			}
			else if (formula != null) {
				int index = Array.FindIndex(ruleTypes, x => formula.Condition.StartsWith(x));
				ruleType = index > 0 ? index : 1;
				new ConditionalFormattingFormatCellsViewModel(control, formula.Format).ApplyTo(Format);
			}
		}
		public ISpreadsheetControl Control { get { return control; } }
		public bool IsNewRuleViewModel { get; private set; }
		public MergedDifferentialFormat Format { get; private set; }
		public IConditionalFormattingDataBarForm ConditionalFormattingDataBarForm { get; set; }
		public List<string> RuleTypeList { get; private set; }
		public int RuleType { get { return ruleType; } set { SetProperty(ref ruleType, value, "RuleType"); } }
		#region Format style
		// a new list each time: the view adds to the list it measures
		public List<string> FormatCellsBasedOnValuesTypeList { get { return ConditionalFormattingHelper.CreateList("2-Color Scale", "3-Color Scale", "Data Bar", "Icon Sets"); } }
		public event EventHandler FormatCellsBasedOnValuesTypeChanged;
		public ConditionalFormattingCellsBasedOnValuesType FormatCellsBasedOnValuesType {
			get { return formatCellsBasedOnValuesType; }
			set {
				if (formatCellsBasedOnValuesType == value)
					return;
				formatCellsBasedOnValuesType = value;
				OnPropertyChanged("FormatCellsBasedOnValuesType");
				OnPropertyChanged("FormatCellsBasedOnValuesTypeIndex");
				if (FormatCellsBasedOnValuesTypeChanged != null)
					FormatCellsBasedOnValuesTypeChanged(this, EventArgs.Empty);
			}
		}
		public int FormatCellsBasedOnValuesTypeIndex {
			get { return (int)FormatCellsBasedOnValuesType; }
			set { FormatCellsBasedOnValuesType = (ConditionalFormattingCellsBasedOnValuesType)Math.Max(0, Math.Min(value, 3)); }
		}
		#endregion
		#region Color scale
		public List<string> LowPointValueTypeList { get; private set; }
		public List<string> MiddlePointValueTypeList { get; private set; }
		public List<string> HighPointValueTypeList { get; private set; }
		public int LowPointValueTypeIndex { get; set; }
		public int MiddlePointValueTypeIndex { get; set; }
		public int HighPointValueTypeIndex { get; set; }
		public string LowPointValue { get; set; }
		public string MiddlePointValue { get; set; }
		public string HighPointValue { get; set; }
		public bool ConditionalFormattingHasMiddlePointColorScale { get { return hasMiddlePoint; } set { SetProperty(ref hasMiddlePoint, value, "ConditionalFormattingHasMiddlePointColorScale"); } }
		public Color LowPointColor { get { return lowPointColor; } set { SetProperty(ref lowPointColor, value, "LowPointColor"); } }
		public Color MiddlePointColor { get { return middlePointColor; } set { SetProperty(ref middlePointColor, value, "MiddlePointColor"); } }
		public Color HighPointColor { get { return highPointColor; } set { SetProperty(ref highPointColor, value, "HighPointColor"); } }
		public void UpdatePointsColorValues() {
			ConditionalFormattingHasMiddlePointColorScale = FormatCellsBasedOnValuesType == ConditionalFormattingCellsBasedOnValuesType.Formatvalues3Point;
			LowPointColor = Color.FromArgb(248, 105, 107);
			MiddlePointColor = Color.FromArgb(255, 235, 132);
			HighPointColor = Color.FromArgb(99, 190, 123);
		}
		#endregion
		#region Data bar
		public List<string> LowBoundValueTypeList { get; private set; }
		public List<string> HighBoundValueTypeList { get; private set; }
		public List<string> DataBarFillTypeList { get; private set; }
		public List<string> DataBarBorderTypeList { get; private set; }
		public List<string> DataBarDirectionList { get; private set; }
		public int LowBoundValueTypeIndex { get; set; }
		public int HighBoundValueTypeIndex { get; set; }
		public string LowBoundValue { get; set; }
		public string HighBoundValue { get; set; }
		public int DataBarFillTypeIndex { get { return GradientFill ? 1 : 0; } set { GradientFill = value == 1; } }
		public int DataBarBorderTypeIndex { get { return HaveBorder ? 1 : 0; } set { HaveBorder = value == 1; } }
		public int DataBarDirectionIndex { get { return (int)DataBarDirection; } set { DataBarDirection = (ConditionalFormattingDataBarDirection)value; } }
		public ConditionalFormattingDataBarDirection DataBarDirection { get; set; }
		public bool GradientFill { get; set; }
		public bool HaveBorder { get; set; }
		public Color FillColor { get; set; }
		public Color BorderColor { get; set; }
		public bool IsNegativeFillColorSameAsPositive { get; set; }
		public bool IsNegativeBorderColorSameAsPositive { get; set; }
		public Color NegativeValueFillColor { get; set; }
		public Color NegativeValueBorderColor { get; set; }
		public ConditionalFormattingDataBarAxisPosition AxisPosition { get; set; }
		public Color AxisColor { get; set; }
		public void ShowConditionalFormattingDataBarNegativeValueAndAxisForm() {
			control.ShowConditionalFormattingDataBarNegativeValueAndAxisForm(new ConditionalFormattingDataBarNegativeValueAndAxisViewModel(this));
		}
		#endregion
		#region Icon sets
		public List<ValueObjectType> ValueTypeList { get; private set; }
		public event EventHandler IconSetRuleTypeChanged;
		public IconSetType IconSetRule {
			get { return iconSetRule; }
			set {
				if (iconSetRule == value)
					return;
				iconSetRule = value;
				char count = value.ToString()[value.ToString().Length - 1];
				if (char.IsDigit(count))
					iconCount = count - '0';
				OnPropertyChanged("IconSetRule");
				if (IconSetRuleTypeChanged != null)
					IconSetRuleTypeChanged(this, EventArgs.Empty);
			}
		}
		public int IconCount { get { return iconCount; } }
		public bool IsCustom { get { return isCustom; } set { SetProperty(ref isCustom, value, "IsCustom"); } }
		public bool ReverseIconOrder { get { return reverseIconOrder; } set { SetProperty(ref reverseIconOrder, value, "ReverseIconOrder"); } }
		public IconsAllRules CustomIconFirstMode { get { return firstIcon; } set { SetProperty(ref firstIcon, value, "CustomIconFirstMode"); } }
		public IconsAllRules CustomIconSecondMode { get { return secondIcon; } set { SetProperty(ref secondIcon, value, "CustomIconSecondMode"); } }
		public IconsAllRules CustomIconThirdMode { get { return thirdIcon; } set { SetProperty(ref thirdIcon, value, "CustomIconThirdMode"); } }
		public IconsAllRules CustomIconFourthMode { get { return fourthIcon; } set { SetProperty(ref fourthIcon, value, "CustomIconFourthMode"); } }
		public IconsAllRules CustomIconFifthMode { get { return fifthIcon; } set { SetProperty(ref fifthIcon, value, "CustomIconFifthMode"); } }
		public string ValueFirst { get { return iconValues[0]; } set { SetProperty(ref iconValues[0], value, "ValueFirst"); } }
		public string ValueSecond { get { return iconValues[1]; } set { SetProperty(ref iconValues[1], value, "ValueSecond"); } }
		public string ValueThird { get { return iconValues[2]; } set { SetProperty(ref iconValues[2], value, "ValueThird"); } }
		public string ValueFourth { get { return iconValues[3]; } set { SetProperty(ref iconValues[3], value, "ValueFourth"); } }
		public string ValueFifth { get { return iconValues[4]; } set { SetProperty(ref iconValues[4], value, "ValueFifth"); } }
		public ValueObjectType ValueTypeFirst { get { return iconValueTypes[0]; } set { SetProperty(ref iconValueTypes[0], value, "ValueTypeFirst"); } }
		public ValueObjectType ValueTypeSecond { get { return iconValueTypes[1]; } set { SetProperty(ref iconValueTypes[1], value, "ValueTypeSecond"); } }
		public ValueObjectType ValueTypeThird { get { return iconValueTypes[2]; } set { SetProperty(ref iconValueTypes[2], value, "ValueTypeThird"); } }
		public ValueObjectType ValueTypeFourth { get { return iconValueTypes[3]; } set { SetProperty(ref iconValueTypes[3], value, "ValueTypeFourth"); } }
		public ValueObjectType ValueTypeFifth { get { return iconValueTypes[4]; } set { SetProperty(ref iconValueTypes[4], value, "ValueTypeFifth"); } }
		#endregion
		#region Rule types
		public List<string> FormatCellsThatContainTypeList { get; private set; }
		public List<string> ConditionalFormattingCellValueOperatorTypeList { get; private set; }
		public List<string> ConditionalFormattingTextConditionList { get; private set; }
		public List<string> ConditionalFormattingTimePeriodList { get; private set; }
		public List<string> ConditionalFormattingRankDirectionList { get; private set; }
		public List<string> ConditionalFormattingSpecialConditionList { get; private set; }
		public List<string> ConditionalFormattingAverageConditionList { get; private set; }
		public int FormatCellsThatContainTypeIndex { get; set; }
		public int CellValueOperatorTypeIndex { get; set; }
		public int TextConditionIndex { get; set; }
		public int TimePeriodIndex { get; set; }
		public string FirstValue { get; set; }
		public string SecondValue { get; set; }
		public string SpecificText { get; set; }
		public int RankDirectionIndex { get; set; }
		public int AverageConditionIndex { get; set; }
		public int SpecialConditionIndex { get; set; }
		public string Formula { get; set; }
		// a format rule's condition: its type and what its page sets
		string GetCondition() {
			Func<List<string>, int, string> item = ConditionalFormattingHelper.GetItem;
			List<string> contains = ConditionalFormattingHelper.CreateList(
				item(ConditionalFormattingCellValueOperatorTypeList, CellValueOperatorTypeIndex) + " " + FirstValue + (CellValueOperatorTypeIndex < 2 ? " and " + SecondValue : string.Empty),
				item(ConditionalFormattingTextConditionList, TextConditionIndex) + " " + SpecificText, item(ConditionalFormattingTimePeriodList, TimePeriodIndex));
			string[] details = { string.Empty, item(FormatCellsThatContainTypeList, FormatCellsThatContainTypeIndex) + " " + item(contains, FormatCellsThatContainTypeIndex),
				item(ConditionalFormattingRankDirectionList, RankDirectionIndex), item(ConditionalFormattingAverageConditionList, AverageConditionIndex),
				item(ConditionalFormattingSpecialConditionList, SpecialConditionIndex), Formula };
			return ruleTypes[RuleType] + ": " + details[RuleType];
		}
		#endregion
		public void ShowConditionalFormattingFormatCellsForm() {
			control.ShowConditionalFormattingFormatCellsForm(new ConditionalFormattingFormatCellsViewModel(control, Format));
		}
		public ConditionalFormattingViewInfoBase CreateViewInfo() {
			if (RuleType != 0) {
				FormulaConditionalFormattingViewInfoBase formula = new FormulaConditionalFormattingViewInfoBase(new MergedDifferentialFormat());
				new ConditionalFormattingFormatCellsViewModel(control, Format).ApplyTo(formula.Format);
				// an edited rule keeps its condition while its type and page stay as they were read
				string condition = GetCondition();
				formula.Condition = condition == readCondition && initialCondition != null ? initialCondition : condition;
				return formula;
			}
			switch (FormatCellsBasedOnValuesType) {
				case ConditionalFormattingCellsBasedOnValuesType.DataBar:
					DataBarConditionalFormattingViewInfo dataBar = new DataBarConditionalFormattingViewInfo() {
						DataBarDirection = DataBarDirection, GradientFill = GradientFill, FillColor = FillColor,
						BorderColor = HaveBorder ? BorderColor : Color.Empty,
						NegativeValueBorderColor = HaveBorder ? (IsNegativeBorderColorSameAsPositive ? BorderColor : NegativeValueBorderColor) : Color.Empty,
						NegativeValueFillColor = IsNegativeFillColorSameAsPositive ? FillColor : NegativeValueFillColor, AxisPosition = AxisPosition, AxisColor = AxisColor
					};
					WriteValue(dataBar.LowBound, lowBoundTypes, LowBoundValueTypeIndex, LowBoundValue);
					WriteValue(dataBar.HighBound, highBoundTypes, HighBoundValueTypeIndex, HighBoundValue);
					return dataBar;
				case ConditionalFormattingCellsBasedOnValuesType.IconSets:
					IconsAllRules[] modes = { CustomIconFirstMode, CustomIconSecondMode, CustomIconThirdMode, CustomIconFourthMode, CustomIconFifthMode };
					List<CustomIconViewInfo> icons = new List<CustomIconViewInfo>();
					for (int i = 0; i < IconCount; i++) {
						ConditionalFormattingCustomIcon icon = ConditionalFormattingIconsAllRulesInfo.IconsInfo[modes[i]];
						if (!IsCustom && IconSetRule != IconSetType.None)
							icon = new ConditionalFormattingCustomIcon(IconSetRule, ReverseIconOrder ? IconCount - 1 - i : i);
						icons.Add(new CustomIconViewInfo(icon.IconSet, icon.IconIndex) { ValueType = iconValueTypes[i], Value = iconValues[i] });
					}
					return new IconSetConditionalFormattingViewInfo(icons);
			}
			ColorScaleConditionalFormattingViewInfo colorScale = new ColorScaleConditionalFormattingViewInfo() {
				LowPointColor = LowPointColor, MiddlePointColor = ConditionalFormattingHasMiddlePointColorScale ? MiddlePointColor : (Color?)null, HighPointColor = HighPointColor
			};
			colorScale.MiddlePoint.IsValid = ConditionalFormattingHasMiddlePointColorScale;
			WriteValue(colorScale.LowPoint, lowPointTypes, LowPointValueTypeIndex, LowPointValue);
			WriteValue(colorScale.MiddlePoint, pointTypes, MiddlePointValueTypeIndex, MiddlePointValue);
			WriteValue(colorScale.HighPoint, highPointTypes, HighPointValueTypeIndex, HighPointValue);
			return colorScale;
		}
		static void WriteValue(ConditionalFormattingValueViewInfo info, ValueObjectType[] types, int index, string value) {
			info.ValueType = types[Math.Max(0, index)];
			info.Value = value;
		}
		public void ApplyChanges() {
			ConditionalFormattingHelper.AddRule(control, CreateViewInfo());
		}
	}
	public class ConditionalFormattingDataBarNegativeValueAndAxisViewModel {
		public ConditionalFormattingDataBarNegativeValueAndAxisViewModel(ConditionalFormattingRuleViewModelBase rule) {
			ConditionalFormattingDataBarForm = rule.ConditionalFormattingDataBarForm;
			IsNegativeFillColorHasDifferentFromPositive = !rule.IsNegativeFillColorSameAsPositive;
			IsNegativeBorderColorHasDifferentFromPositive = !rule.IsNegativeBorderColorSameAsPositive;
			NegativeValueFillColor = rule.NegativeValueFillColor;
			NegativeValueBorderColor = rule.NegativeValueBorderColor;
			IsAutomaticAxisPosition = rule.AxisPosition == ConditionalFormattingDataBarAxisPosition.Automatic;
			IsCellMidpointAxisPosition = rule.AxisPosition == ConditionalFormattingDataBarAxisPosition.Midpoint;
			IsNoneAxisPosition = rule.AxisPosition == ConditionalFormattingDataBarAxisPosition.None;
			AxisColor = rule.AxisColor;
		}
		public IConditionalFormattingDataBarForm ConditionalFormattingDataBarForm { get; private set; }
		public bool IsNegativeFillColorHasDifferentFromPositive { get; set; }
		public bool IsNegativeBorderColorHasDifferentFromPositive { get; set; }
		public Color NegativeValueFillColor { get; set; }
		public Color NegativeValueBorderColor { get; set; }
		public bool IsAutomaticAxisPosition { get; set; }
		public bool IsCellMidpointAxisPosition { get; set; }
		public bool IsNoneAxisPosition { get; set; }
		public Color AxisColor { get; set; }
		public void ApplyChanges() {
			ConditionalFormattingDataBarForm.Update(this);
		}
	}
	#endregion
	#region Rules manager
	public class ConditionalFormattingRulesManagerViewModel : ReferenceEditViewModel, INotifyPropertyChanged {
		readonly List<ConditionalFormattingRuleSource> ruleSources = new List<ConditionalFormattingRuleSource>();
		readonly List<IConditionalFormattingViewInfo> rules = new List<IConditionalFormattingViewInfo>();
		readonly Dictionary<IConditionalFormattingViewInfo, Worksheet> ruleSheets = new Dictionary<IConditionalFormattingViewInfo, Worksheet>();
		int currentRuleSourceIndex;
		bool isInitialStateChanged;
		public ConditionalFormattingRulesManagerViewModel(ISpreadsheetControl control)
			: base(control) {
			InitialSheetIndex = DocumentModel.ActiveSheetIndex;
			ruleSources.Add(new ConditionalFormattingRuleSource("Current Selection", InitialSheetIndex));
			for (int i = 0; i < DocumentModel.Sheets.Count; i++) {
				Worksheet sheet = DocumentModel.Sheets[i];
				ruleSources.Add(new ConditionalFormattingRuleSource(i == InitialSheetIndex ? "This Worksheet" : sheet.Name, i));
				foreach (IConditionalFormattingViewInfo rule in sheet.ConditionalFormattings)
					AddRule(rules.Count, rule, sheet);
			}
		}
		DocumentModel DocumentModel { get { return ConditionalFormattingHelper.GetDocumentModel(Control); } }
		public event PropertyChangedEventHandler PropertyChanged;
		public IEnumerable<ConditionalFormattingRuleSource> RuleSourceList { get { return ruleSources; } }
		public int CurrentRuleSourceIndex {
			get { return currentRuleSourceIndex; }
			set {
				if (currentRuleSourceIndex == value || value < 0 || value >= ruleSources.Count)
					return;
				currentRuleSourceIndex = value;
				OnPropertyChanged("CurrentRuleSourceIndex");
			}
		}
		public ConditionalFormattingRuleSource CurrentRuleSource { get { return ruleSources[currentRuleSourceIndex]; } }
		public IEnumerable<IConditionalFormattingViewInfo> CurrentCollection { get { return rules; } }
		public bool CurrentSheetIsInitial { get { return CurrentRuleSource.SheetIndex == InitialSheetIndex; } }
		public int InitialSheetIndex { get; private set; }
		public bool IsInitialStateChanged {
			get { return isInitialStateChanged; }
			set {
				isInitialStateChanged = value;
				OnPropertyChanged("CancelButtonCaption");
			}
		}
		// each change is applied at once, so after one the Cancel button only closes the form
		public string CancelButtonCaption { get { return IsInitialStateChanged ? "Close" : "Cancel"; } }
		void OnPropertyChanged(string propertyName) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		public ConditionalFormattingRuleViewModelBase CreateNewRuleViewModel() {
			return new ConditionalFormattingRuleViewModelBase(Control, null);
		}
		public ConditionalFormattingRuleViewModelBase CreateEditRuleViewModel(IConditionalFormattingViewInfo rule) {
			return rule != null ? new ConditionalFormattingRuleViewModelBase(Control, rule) : null;
		}
		public void ApplyNewRuleFormChanges(ConditionalFormattingRuleViewModelBase viewModel) {
			ConditionalFormattingViewInfoBase rule = viewModel.CreateViewInfo();
			Worksheet sheet = DocumentModel.Sheets[InitialSheetIndex];
			rule.Reference = sheet.Selection.ActiveRange.ToString(true, false);
			AddRule(0, rule, sheet);
			Commit();
		}
		public void ApplyEditRuleFormChanges(ConditionalFormattingRuleViewModelBase viewModel, IConditionalFormattingViewInfo rule) {
			ConditionalFormattingViewInfoBase newRule = viewModel.CreateViewInfo();
			newRule.Reference = rule.Reference;
			newRule.StopIfTrue = ((ConditionalFormattingViewInfoBase)rule).StopIfTrue;
			int index = rules.IndexOf(rule);
			Worksheet sheet = ruleSheets[rule];
			RemoveRule(rule);
			AddRule(index, newRule, sheet);
			Commit();
		}
		public void ExchangeRules(IConditionalFormattingViewInfo first, IConditionalFormattingViewInfo second) {
			int firstIndex = rules.IndexOf(first);
			int secondIndex = rules.IndexOf(second);
			if (firstIndex < 0 || secondIndex < 0)
				return;
			rules[firstIndex] = second;
			rules[secondIndex] = first;
			Commit();
		}
		public void DeleteRule(IConditionalFormattingViewInfo rule) {
			if (rule == null)
				return;
			RemoveRule(rule);
			Commit();
		}
		public bool TrySetReference(IConditionalFormattingViewInfo rule, string reference) {
			if (CellRangeBase.TryParse(reference, DocumentModel.DataContext) == null)
				return false;
			((ConditionalFormattingViewInfoBase)rule).Reference = reference.Trim().TrimStart('=');
			UpdateOwners(rule);
			Commit();
			return true;
		}
		public string GetFormattedReference(string reference) {
			return "=" + reference;
		}
		void AddRule(int index, IConditionalFormattingViewInfo rule, Worksheet sheet) {
			rules.Insert(index, rule);
			ruleSheets[rule] = sheet;
			UpdateOwners(rule);
		}
		void RemoveRule(IConditionalFormattingViewInfo rule) {
			rules.Remove(rule);
			ruleSheets.Remove(rule);
		}
		// a rule shows for its sheet, and for the current selection where it covers a selected cell
		void UpdateOwners(IConditionalFormattingViewInfo rule) {
			int sheetIndex = DocumentModel.Sheets.IndexOf(ruleSheets[rule]);
			rule.OwnerIndexes.Clear();
			rule.OwnerIndexes.Add(sheetIndex + 1);
			if (sheetIndex == InitialSheetIndex && CoversSelection(rule.Reference, ruleSheets[rule]))
				rule.OwnerIndexes.Add(0);
		}
		bool CoversSelection(string reference, Worksheet sheet) {
			CellRangeBase range = CellRangeBase.TryParse(reference, DocumentModel.DataContext);
			CellRange selection = sheet.Selection.ActiveRange;
			for (int i = 0; range != null && i < range.AreaCount; i++) {
				CellRange area = range.GetAreaByIndex(i);
				if (area.TopLeft.Column <= selection.BottomRight.Column && area.BottomRight.Column >= selection.TopLeft.Column
					&& area.TopLeft.Row <= selection.BottomRight.Row && area.BottomRight.Row >= selection.TopLeft.Row)
					return true;
			}
			return false;
		}
		void Commit() {
			foreach (Worksheet sheet in DocumentModel.Sheets)
				sheet.ConditionalFormattings.Clear();
			foreach (IConditionalFormattingViewInfo rule in rules)
				ruleSheets[rule].ConditionalFormattings.Add(rule);
			IsInitialStateChanged = true;
			Control.InnerControl.RaiseUpdateUI();
		}
	}
	#endregion
}
