/*
 * The control's own strings: their ids and the localizer that gives the English text for each. The
 * localizer makes itself the active one the first time it is used, unless another is active.
 */
using DevExpress.Utils.Localization;

namespace DevExpress.Garsator.Spreadsheet.Localization {
	/// <summary>
	/// Each member is a key into the localizer's string table. PopulateStringTable below adds
	/// exactly one English entry for every member, in the same order, so a new member needs a
	/// matching AddString line there.
	/// </summary>
	public enum SpreadsheetControlStringId {
		/// <summary>
		/// The fourteen border style captions run from None through the medium weights. Their order
		/// here follows the enum declaration and matches the order of the AddString calls.
		/// </summary>
		Caption_BorderStyleNone,
		Caption_BorderStyleHair,
		Caption_BorderStyleDotted,
		Caption_BorderStyleDashDotDot,
		Caption_BorderStyleSlantDashDot,
		Caption_BorderStyleDashed,
		Caption_BorderStyleThin,
		Caption_BorderStyleMedium,
		Caption_BorderStyleThick,
		Caption_BorderStyleDouble,
		Caption_BorderStyleDashDot,
		Caption_BorderStyleMediumDashed,
		Caption_BorderStyleMediumDashDot,
		Caption_BorderStyleMediumDashDotDot,
		/// <summary>
		/// These two captions name icon set choices. The captions that follow end in Form and serve
		/// as window titles for the conditional formatting dialogs.
		/// </summary>
		Caption_ConditionalFormattingIconSetsCustom,
		Caption_ConditionalFormattingIconSetsNoCellIcon,
		Caption_ConditionalFormattingRulesManagerForm,
		Caption_ConditionalFormattingNewRuleForm,
		Caption_ConditionalFormattingEditRuleForm,
		Caption_ConditionalFormattingNegativeValueAndAxisForm,
		Caption_ConditionalFormattingGreaterThanForm,
		Caption_ConditionalFormattingLessThanForm,
		Caption_ConditionalFormattingEqualToForm,
		Caption_ConditionalFormattingTextContainsForm,
		Caption_ConditionalFormattingBetweenForm,
		Caption_ConditionalFormattingDateOccurringForm,
		Caption_ConditionalFormattingDuplicateValuesForm,
		Caption_ConditionalFormattingTop10Form,
		Caption_ConditionalFormattingTop10PercentForm,
		Caption_ConditionalFormattingBottom10Form,
		Caption_ConditionalFormattingBottom10PercentForm,
		Caption_ConditionalFormattingAboveAverageForm,
		Caption_ConditionalFormattingBelowAverageForm,
		Caption_FillEffectsForm,
		Caption_FormatCellsForm,
		Caption_FormatPictureBrightness,
		Caption_FormatPictureContrast,
		/// <summary>
		/// The brightness and contrast control strings come in pairs: a short button caption, then
		/// a longer description for each direction and for the by-one-step edge buttons.
		/// </summary>
		Caption_FormatPictureControlBrightnessThumbDescription,
		Caption_FormatPictureControlContrastThumbDescription,
		Caption_FormatPictureControlDecreaseButton,
		Caption_FormatPictureControlIncreaseButton,
		Caption_FormatPictureControlDecreaseEdgeButton,
		Caption_FormatPictureControlIncreaseEdgeButton,
		Caption_FormatPictureControlDecreaseBrightnessButtonDescription,
		Caption_FormatPictureControlIncreaseBrightnessButtonDescription,
		Caption_FormatPictureControlDecreaseBrightnessEdgeButtonDescription,
		Caption_FormatPictureControlIncreaseBrightnessEdgeButtonDescription,
		Caption_FormatPictureControlDecreaseContrastButtonDescription,
		Caption_FormatPictureControlIncreaseContrastButtonDescription,
		Caption_FormatPictureControlDecreaseContrastEdgeButtonDescription,
		Caption_FormatPictureControlIncreaseContrastEdgeButtonDescription,
		/// <summary>
		/// Header and footer get separate ids even though their texts differ by only one word. This
		/// lets a translation word each sentence on its own.
		/// </summary>
		Caption_InsertHFPictureWarningHeader,
		Caption_InsertHFPictureWarningFooter,
		Caption_ReplaceButton,
		Caption_KeepButton,
		Caption_SortButton,
		Caption_NameManagerFormCloseButton,
		/// <summary>
		/// These three ids hold fragments, not whole captions. Row and column are lower case and
		/// end in a colon, unlike the other captions.
		/// </summary>
		Caption_OptionsPivotTableLayoutAndFormatReportFilterFields,
		Caption_OptionsPivotTableLayoutAndFormatRow,
		Caption_OptionsPivotTableLayoutAndFormatColumn,
		Caption_OutlineSubtotalFormRemoveAll,
		Caption_PivotTableCalculatedItemSolveOrderMoveUpButton,
		Caption_PivotTableCalculatedItemSolveOrderMoveDownButton,
		Caption_PivotTableCalculatedItemSolveOrderDeleteButton,
		Caption_PivotTableCalculatedItemSolveOrderCloseButton,
		Caption_PivotTableFieldsNumberFormat,
		Caption_PivotTableSortOptionsMoreOptions,
		Caption_SpreadsheetSpinEditMore,
		Caption_SpreadsheetSpinEditLess,
		Caption_UnprotectSheetFormPassword
	}
	/// <summary>
	/// The string type parameter ties the localizer to this enum, so every lookup and every
	/// AddString call takes one of its members.
	/// </summary>
	public class GarsatorSpreadsheetLocalizer : XtraLocalizer<SpreadsheetControlStringId> {
		/// <summary>
		/// A static constructor runs before any static member of the class is first used, so
		/// GetString's first call always finds Active already set.
		/// </summary>
		static GarsatorSpreadsheetLocalizer() {
			// A localizer that is already active is kept, so one assigned before this class is
			// first touched replaces these English texts.
			if (Active == null)
				Active = new GarsatorSpreadsheetLocalizer();
		}
		/// <summary>
		/// The lookup goes through Active rather than through this class's own table. When another
		/// localizer is active, its text for the id is returned.
		/// </summary>
		public static string GetString(SpreadsheetControlStringId id) {
			return Active.GetLocalizedString(id);
		}
		/// <summary>
		/// Each AddString pairs one id with its English text. An id added twice or left out would
		/// change what GetString returns for it.
		/// </summary>
		protected override void PopulateStringTable() {
			AddString(SpreadsheetControlStringId.Caption_BorderStyleNone, "None");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleHair, "Hair");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleDotted, "Dotted");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleDashDotDot, "Dash Dot Dot");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleSlantDashDot, "Slant Dash Dot");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleDashed, "Dashed");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleThin, "Thin");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleMedium, "Medium");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleThick, "Thick");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleDouble, "Double");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleDashDot, "Dash Dot");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleMediumDashed, "Medium Dashed");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleMediumDashDot, "Medium Dash Dot");
			AddString(SpreadsheetControlStringId.Caption_BorderStyleMediumDashDotDot, "Medium Dash Dot Dot");
			// Custom and No Cell Icon are captions for choices inside the icon sets editor, not
			// window titles like the Form entries that follow.
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsCustom, "Custom");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsNoCellIcon, "No Cell Icon");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingRulesManagerForm, "Conditional Formatting Rules Manager");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingNewRuleForm, "New Formatting Rule");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingEditRuleForm, "Edit Formatting Rule");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingNegativeValueAndAxisForm, "Negative Value and Axis Settings");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingGreaterThanForm, "Greater Than");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingLessThanForm, "Less Than");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingEqualToForm, "Equal To");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingTextContainsForm, "Text That Contains");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingBetweenForm, "Between");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingDateOccurringForm, "A Date Occurring");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingDuplicateValuesForm, "Duplicate Values");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingTop10Form, "Top 10 Items");
			// The Top and Bottom entries come in item and percent forms, each with its own fixed
			// caption text.
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingTop10PercentForm, "Top 10%");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingBottom10Form, "Bottom 10 Items");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingBottom10PercentForm, "Bottom 10%");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingAboveAverageForm, "Above Average");
			AddString(SpreadsheetControlStringId.Caption_ConditionalFormattingBelowAverageForm, "Below Average");
			AddString(SpreadsheetControlStringId.Caption_FillEffectsForm, "Fill Effects");
			AddString(SpreadsheetControlStringId.Caption_FormatCellsForm, "Format Cells");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureBrightness, "Brightness");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureContrast, "Contrast");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlBrightnessThumbDescription, "Drag to change the brightness");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlContrastThumbDescription, "Drag to change the contrast");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseButton, "Decrease");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseButton, "Increase");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseEdgeButton, "Decrease by one step");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseEdgeButton, "Increase by one step");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessButtonDescription, "Decreases the brightness");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessButtonDescription, "Increases the brightness");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessEdgeButtonDescription, "Decreases the brightness by one step");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessEdgeButtonDescription, "Increases the brightness by one step");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastButtonDescription, "Decreases the contrast");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastButtonDescription, "Increases the contrast");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastEdgeButtonDescription, "Decreases the contrast by one step");
			AddString(SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastEdgeButtonDescription, "Increases the contrast by one step");
			// Both warnings end in a question that the Replace and Keep Current buttons below
			// answer.
			AddString(SpreadsheetControlStringId.Caption_InsertHFPictureWarningHeader, "Only one picture can be inserted in each section of the header. Do you want to replace the current picture?");
			AddString(SpreadsheetControlStringId.Caption_InsertHFPictureWarningFooter, "Only one picture can be inserted in each section of the footer. Do you want to replace the current picture?");
			AddString(SpreadsheetControlStringId.Caption_ReplaceButton, "Replace");
			AddString(SpreadsheetControlStringId.Caption_KeepButton, "Keep Current");
			AddString(SpreadsheetControlStringId.Caption_SortButton, "Sort");
			// The name manager's Close shares its text with the solve order Close further down.
			// Each keeps its own id, so the two can be translated apart.
			AddString(SpreadsheetControlStringId.Caption_NameManagerFormCloseButton, "Close");
			AddString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatReportFilterFields, "Report filter fields per");
			// The colons belong to the stored text itself. A translation has to supply its own
			// punctuation here as well.
			AddString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatRow, "row:");
			AddString(SpreadsheetControlStringId.Caption_OptionsPivotTableLayoutAndFormatColumn, "column:");
			AddString(SpreadsheetControlStringId.Caption_OutlineSubtotalFormRemoveAll, "Remove All");
			AddString(SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveUpButton, "Move Up");
			AddString(SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveDownButton, "Move Down");
			AddString(SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderDeleteButton, "Delete");
			AddString(SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderCloseButton, "Close");
			// The ellipsis is part of the stored caption for both this entry and More Options.
			AddString(SpreadsheetControlStringId.Caption_PivotTableFieldsNumberFormat, "Number Format...");
			AddString(SpreadsheetControlStringId.Caption_PivotTableSortOptionsMoreOptions, "More Options...");
			// More and Less are the two captions of the spreadsheet spin editor.
			AddString(SpreadsheetControlStringId.Caption_SpreadsheetSpinEditMore, "More");
			AddString(SpreadsheetControlStringId.Caption_SpreadsheetSpinEditLess, "Less");
			// This is the last entry, matching the enum's last member. The text ends in a colon
			// like the other field labels.
			AddString(SpreadsheetControlStringId.Caption_UnprotectSheetFormPassword, "Password:");
		}
	}
}
