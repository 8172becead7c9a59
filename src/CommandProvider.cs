/*
 * Holds the state of a disposable view model, based on ViewModelBase from DevExpress.Mvvm, that is
 * bound to one SpreadsheetControl and keeps a command object for each ribbon entry. The command
 * objects are kept in fields, and #region blocks group them by tab (File, Home, Insert, Page
 * Layout, Formulas, Data, Review, View, chart, table and pivot table tools) and then by group
 * within each tab. Every field except the control is mutable and holds null until it is assigned.
 * The partial modifier lets CommandProvider be declared in more than one place, and every
 * declaration shares these private fields.
 */
using DevExpress.Office.Internal;
using DevExpress.Utils;
using DevExpress.SyvoRia.Model;
using DevExpress.Garsator.Bars.Internal;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Spreadsheet.Internal;
using System;
using DevExpress.Mvvm;
namespace DevExpress.Garsator.Spreadsheet {
	#region CommandProvider
	public partial class CommandProvider : ViewModelBase, IDisposable {
		/// <summary>
		/// The SpreadsheetControl this provider serves. Being readonly, it can only be assigned in
		/// a constructor or field initializer of this class, so a provider stays tied to the same
		/// control instance for its whole lifetime.
		/// </summary>
		readonly SpreadsheetControl control;
		/// <summary>
		/// These five fields are the only ones typed SpreadsheetCategoryUICommand; every later
		/// command field, including those whose names end in CommandGroup, is a plain
		/// SpreadsheetUICommand. A maintainer who moves a field between the two types changes which
		/// members are reachable through it.
		/// </summary>
		SpreadsheetCategoryUICommand chartToolsCommandGroup;
		SpreadsheetCategoryUICommand pictureToolsCommandGroup;
		SpreadsheetCategoryUICommand drawingToolsCommandGroup;
		/// <summary>
		/// tableToolsCommandGroup and pivotTableToolsCommandGroup pair with the Table Tools and
		/// PivotTableTool regions at the end of the class, which hold the commands for those tools.
		/// </summary>
		SpreadsheetCategoryUICommand tableToolsCommandGroup;
		SpreadsheetCategoryUICommand pivotTableToolsCommandGroup;
		/// <summary>
		/// These five commands sit outside every tab region, directly after the category fields.
		/// They are separate fields from similarly named ones further down, such as cells in the
		/// Cells region and the pageLayout fields in the Page Layout tab.
		/// </summary>
		SpreadsheetUICommand cellsFont;
		SpreadsheetUICommand cellsAlignment;
		SpreadsheetUICommand cellsNumber;
		SpreadsheetUICommand pageLayoutPage;
		SpreadsheetUICommand pageLayoutSheet;
		#region File Tab
		/// <summary>
		/// The File tab fields include undo and redo, which sit with the document commands (new,
		/// open, save, print, encrypt, properties) rather than under Home.
		/// </summary>
		SpreadsheetUICommand fileNew;
		SpreadsheetUICommand fileOpen;
		SpreadsheetUICommand fileSave;
		SpreadsheetUICommand fileSaveAs;
		SpreadsheetUICommand quickPrint;
		SpreadsheetUICommand print;
		SpreadsheetUICommand printPreview;
		SpreadsheetUICommand undo;
		SpreadsheetUICommand redo;
		SpreadsheetUICommand encrypt;
		SpreadsheetUICommand documentProperties;
		#endregion File Tab
		#region Home Tab
		#region Clipboard
		/// <summary>
		/// The clipboard fields are independent. pasteSpecial is its own command and is not derived
		/// from paste.
		/// </summary>
		SpreadsheetUICommand paste;
		SpreadsheetUICommand cut;
		SpreadsheetUICommand copy;
		SpreadsheetUICommand pasteSpecial;
		#endregion
		#region Font
		SpreadsheetUICommand fontName;
		SpreadsheetUICommand fontSize;
		SpreadsheetUICommand increaseFontSize;
		SpreadsheetUICommand decreaseFontSize;
		SpreadsheetUICommand fontBold;
		SpreadsheetUICommand fontItalic;
		SpreadsheetUICommand fontUnderline;
		SpreadsheetUICommand fontStrikeout;
		SpreadsheetUICommand fontColor;
		SpreadsheetUICommand fillColor;
		/// <summary>
		/// bordersCommandGroup is declared next to the individual border styles it is named for,
		/// and changeBorderLineColor and changeBorderLineStyle follow in the same run. All of them
		/// are separate SpreadsheetUICommand fields with no shared state declared here.
		/// </summary>
		SpreadsheetUICommand bordersCommandGroup;
		SpreadsheetUICommand bottomBorder;
		SpreadsheetUICommand topBorder;
		SpreadsheetUICommand leftBorder;
		SpreadsheetUICommand rightBorder;
		SpreadsheetUICommand noBorders;
		SpreadsheetUICommand allBorders;
		SpreadsheetUICommand outsideBorders;
		SpreadsheetUICommand thickBorder;
		SpreadsheetUICommand bottomDoubleBorder;
		SpreadsheetUICommand bottomThickBorder;
		SpreadsheetUICommand topAndBottomBorder;
		SpreadsheetUICommand topAndThickBottomBorder;
		SpreadsheetUICommand topAndDoubleBottomBorder;
		SpreadsheetUICommand changeBorderLineColor;
		SpreadsheetUICommand changeBorderLineStyle;
		#endregion
		#region Alignment
		SpreadsheetUICommand alignmentTop;
		SpreadsheetUICommand alignmentMiddle;
		SpreadsheetUICommand alignmentBottom;
		SpreadsheetUICommand alignmentLeft;
		SpreadsheetUICommand alignmentCenter;
		SpreadsheetUICommand alignmentRight;
		SpreadsheetUICommand decreaseIndent;
		SpreadsheetUICommand increaseIndent;
		SpreadsheetUICommand wrapText;
		/// <summary>
		/// mergeCellsCommandGroup and mergeCells are distinct fields, so renaming or replacing one
		/// does not affect the other.
		/// </summary>
		SpreadsheetUICommand mergeCellsCommandGroup;
		SpreadsheetUICommand mergeAndCenterCells;
		SpreadsheetUICommand mergeCellsAcross;
		SpreadsheetUICommand mergeCells;
		SpreadsheetUICommand unmergeCells;
		#endregion
		#region Number
		SpreadsheetUICommand selectNumberFormat;
		/// <summary>
		/// numberAccountingCommandGroup and numberAccounting are separate fields. The
		/// currency-specific accounting commands (Default, US, UK, Euro, PRC, Swiss) sit between
		/// them.
		/// </summary>
		SpreadsheetUICommand numberAccountingCommandGroup;
		SpreadsheetUICommand numberAccountingDefault;
		SpreadsheetUICommand numberAccountingUS;
		SpreadsheetUICommand numberAccountingUK;
		SpreadsheetUICommand numberAccountingEuro;
		SpreadsheetUICommand numberAccountingPRC;
		SpreadsheetUICommand numberAccountingSwiss;
		SpreadsheetUICommand numberPercent;
		SpreadsheetUICommand numberAccounting;
		SpreadsheetUICommand numberIncreaseDecimal;
		SpreadsheetUICommand numberDecreaseDecimal;
		#endregion
		#region Styles
		/// <summary>
		/// The Styles region nests groups inside groups by name: conditionalFormattingCommandGroup,
		/// then highlight, top/bottom, data bar, color scale and icon set groups, and then the
		/// individual rule commands. The nesting is expressed only through naming and field order,
		/// not through any reference between the fields.
		/// </summary>
		SpreadsheetUICommand conditionalFormattingCommandGroup;
		SpreadsheetUICommand conditionalFormattingHighlightCellsCommandGroup;
		SpreadsheetUICommand conditionalFormattingGreaterThan;
		SpreadsheetUICommand conditionalFormattingLessThan;
		SpreadsheetUICommand conditionalFormattingBetween;
		SpreadsheetUICommand conditionalFormattingEqual;
		SpreadsheetUICommand conditionalFormattingTextContains;
		SpreadsheetUICommand conditionalFormattingDateOccurring;
		SpreadsheetUICommand conditionalFormattingDuplicateValues;
		SpreadsheetUICommand conditionalFormattingTopBottomCommandGroup;
		SpreadsheetUICommand conditionalFormattingTop10Items;
		SpreadsheetUICommand conditionalFormattingTop10Percent;
		SpreadsheetUICommand conditionalFormattingBottom10Items;
		SpreadsheetUICommand conditionalFormattingBottom10Percent;
		SpreadsheetUICommand conditionalFormattingAboveAverage;
		SpreadsheetUICommand conditionalFormattingBelowAverage;
		SpreadsheetUICommand conditionalFormattingDataBarsCommandGroup;
		/// <summary>
		/// Gradient and solid data bars each have a group field followed by one field per color,
		/// and the same six colors appear in both runs.
		/// </summary>
		SpreadsheetUICommand conditionalFormattingDataBarsGradientFillCommandGroup;
		SpreadsheetUICommand conditionalFormattingDataBarGradientBlue;
		SpreadsheetUICommand conditionalFormattingDataBarGradientGreen;
		SpreadsheetUICommand conditionalFormattingDataBarGradientRed;
		SpreadsheetUICommand conditionalFormattingDataBarGradientOrange;
		SpreadsheetUICommand conditionalFormattingDataBarGradientLightBlue;
		SpreadsheetUICommand conditionalFormattingDataBarGradientPurple;
		SpreadsheetUICommand conditionalFormattingDataBarsSolidFillCommandGroup;
		SpreadsheetUICommand conditionalFormattingDataBarSolidBlue;
		SpreadsheetUICommand conditionalFormattingDataBarSolidGreen;
		SpreadsheetUICommand conditionalFormattingDataBarSolidRed;
		SpreadsheetUICommand conditionalFormattingDataBarSolidOrange;
		SpreadsheetUICommand conditionalFormattingDataBarSolidLightBlue;
		SpreadsheetUICommand conditionalFormattingDataBarSolidPurple;
		SpreadsheetUICommand conditionalFormattingColorScalesCommandGroup;
		SpreadsheetUICommand conditionalFormattingColorScaleGreenYellowRed;
		SpreadsheetUICommand conditionalFormattingColorScaleRedYellowGreen;
		SpreadsheetUICommand conditionalFormattingColorScaleGreenWhiteRed;
		SpreadsheetUICommand conditionalFormattingColorScaleRedWhiteGreen;
		SpreadsheetUICommand conditionalFormattingColorScaleBlueWhiteRed;
		SpreadsheetUICommand conditionalFormattingColorScaleRedWhiteBlue;
		SpreadsheetUICommand conditionalFormattingColorScaleWhiteRed;
		SpreadsheetUICommand conditionalFormattingColorScaleRedWhite;
		SpreadsheetUICommand conditionalFormattingColorScaleGreenWhite;
		SpreadsheetUICommand conditionalFormattingColorScaleWhiteGreen;
		SpreadsheetUICommand conditionalFormattingColorScaleGreenYellow;
		SpreadsheetUICommand conditionalFormattingColorScaleYellowGreen;
		/// <summary>
		/// Icon set fields are split into directional, shapes, indicators and ratings subgroups,
		/// each starting with its own CommandGroup field.
		/// </summary>
		SpreadsheetUICommand conditionalFormattingIconSetsCommandGroup;
		SpreadsheetUICommand conditionalFormattingIconSetsDirectionalCommandGroup;
		SpreadsheetUICommand conditionalFormattingIconSetArrows3Colored;
		SpreadsheetUICommand conditionalFormattingIconSetArrows3Grayed;
		SpreadsheetUICommand conditionalFormattingIconSetArrows4Colored;
		SpreadsheetUICommand conditionalFormattingIconSetArrows4Grayed;
		SpreadsheetUICommand conditionalFormattingIconSetArrows5Colored;
		SpreadsheetUICommand conditionalFormattingIconSetArrows5Grayed;
		SpreadsheetUICommand conditionalFormattingIconSetTriangles3;
		SpreadsheetUICommand conditionalFormattingIconSetsShapesCommandGroup;
		SpreadsheetUICommand conditionalFormattingIconSetTrafficLights3;
		SpreadsheetUICommand conditionalFormattingIconSetTrafficLights3Rimmed;
		SpreadsheetUICommand conditionalFormattingIconSetTrafficLights4;
		SpreadsheetUICommand conditionalFormattingIconSetSigns3;
		SpreadsheetUICommand conditionalFormattingIconSetRedToBlack;
		SpreadsheetUICommand conditionalFormattingIconSetsIndicatorsCommandGroup;
		SpreadsheetUICommand conditionalFormattingIconSetSymbols3Circled;
		SpreadsheetUICommand conditionalFormattingIconSetSymbols3;
		SpreadsheetUICommand conditionalFormattingIconSetFlags3;
		SpreadsheetUICommand conditionalFormattingIconSetsRatingsCommandGroup;
		SpreadsheetUICommand conditionalFormattingIconSetStars3;
		SpreadsheetUICommand conditionalFormattingIconSetRatings4;
		SpreadsheetUICommand conditionalFormattingIconSetRatings5;
		SpreadsheetUICommand conditionalFormattingIconSetQuarters5;
		SpreadsheetUICommand conditionalFormattingIconSetBoxes5;
		/// <summary>
		/// newConditionalFormattingRule, the remove group and conditionalFormattingRulesManager
		/// close the conditional formatting run. formatAsTable and cellStyle follow in the same
		/// Styles region.
		/// </summary>
		SpreadsheetUICommand newConditionalFormattingRule;
		SpreadsheetUICommand conditionalFormattingRemoveCommandGroup;
		SpreadsheetUICommand conditionalFormattingRemoveFromSheet;
		SpreadsheetUICommand conditionalFormattingRemove;
		SpreadsheetUICommand conditionalFormattingRulesManager;
		SpreadsheetUICommand formatAsTable;
		SpreadsheetUICommand cellStyle;
		#endregion
		#region Cells
		/// <summary>
		/// Row and column insertion has sheet-level and table-level variants held in separate
		/// fields. Table names mix plural and singular forms (insertTableRowsAbove,
		/// insertTableRowBelow), so searches must use the exact spelling.
		/// </summary>
		SpreadsheetUICommand insertCellsCommandGroup;
		SpreadsheetUICommand insertSheetRows;
		SpreadsheetUICommand insertSheetColumns;
		SpreadsheetUICommand insertTableRowsAbove;
		SpreadsheetUICommand insertTableRowBelow;
		SpreadsheetUICommand insertTableColumnsToTheLeft;
		SpreadsheetUICommand insertTableColumnToTheRight;
		SpreadsheetUICommand insertSheet;
		SpreadsheetUICommand removeCellsCommandGroup;
		SpreadsheetUICommand removeSheetRows;
		SpreadsheetUICommand removeSheetColumns;
		SpreadsheetUICommand removeTableRows;
		SpreadsheetUICommand removeTableColumns;
		SpreadsheetUICommand removeSheet;
		SpreadsheetUICommand formatCommandGroup;
		SpreadsheetUICommand rowHeight;
		SpreadsheetUICommand autoFitRowHeight;
		SpreadsheetUICommand columnWidth;
		SpreadsheetUICommand autoFitColumnWidth;
		SpreadsheetUICommand defaultColumnWidth;
		/// <summary>
		/// The hide and unhide commands for rows, columns and sheets are six independent fields
		/// under one group field.
		/// </summary>
		SpreadsheetUICommand hideAndUnhideCommandGroup;
		SpreadsheetUICommand hideRows;
		SpreadsheetUICommand hideColumns;
		SpreadsheetUICommand hideSheet;
		SpreadsheetUICommand unhideRows;
		SpreadsheetUICommand unhideColumns;
		SpreadsheetUICommand unhideSheet;
		SpreadsheetUICommand renameSheet;
		SpreadsheetUICommand moveOrCopySheet;
		SpreadsheetUICommand tabColor;
		/// <summary>
		/// protectSheet is declared in the Cells region, while unprotectSheet and the workbook
		/// protection commands are in the Review tab's Changes region.
		/// </summary>
		SpreadsheetUICommand protectSheet;
		SpreadsheetUICommand cellLocked;
		SpreadsheetUICommand cells;
		#endregion
		#region Editing
		/// <summary>
		/// autoSumCommandGroup here and functionsAutoSumCommandGroup in the Formulas tab are two
		/// different fields. The Insert Sum/Average/Count/Max/Min commands follow this one.
		/// </summary>
		SpreadsheetUICommand autoSumCommandGroup;
		SpreadsheetUICommand functionsInsertSum;
		SpreadsheetUICommand functionsInsertAverage;
		SpreadsheetUICommand functionsInsertCountNumbers;
		SpreadsheetUICommand functionsInsertMax;
		SpreadsheetUICommand functionsInsertMin;
		SpreadsheetUICommand fillCommandGroup;
		SpreadsheetUICommand fillDown;
		SpreadsheetUICommand fillRight;
		SpreadsheetUICommand fillUp;
		SpreadsheetUICommand fillLeft;
		SpreadsheetUICommand clearCommandGroup;
		SpreadsheetUICommand clearAll;
		SpreadsheetUICommand clearFormatting;
		SpreadsheetUICommand clearContents;
		SpreadsheetUICommand clearComments;
		/// <summary>
		/// clearHyperlinks sits in the clear group, and removeHyperlinks is a separate field right
		/// after it.
		/// </summary>
		SpreadsheetUICommand clearHyperlinks;
		SpreadsheetUICommand removeHyperlinks;
		SpreadsheetUICommand sortAndFilterCommandGroup;
		SpreadsheetUICommand dataSortAscending;
		SpreadsheetUICommand dataSortDescending;
		SpreadsheetUICommand dataFilterToggle;
		SpreadsheetUICommand dataFilterClear;
		SpreadsheetUICommand dataFilterReApply;
		/// <summary>
		/// The find and select group contains find and replace along with the select commands for
		/// formulas, comments, conditional formatting, constants and data validation.
		/// </summary>
		SpreadsheetUICommand findAndSelectCommandGroup;
		SpreadsheetUICommand find;
		SpreadsheetUICommand replace;
		SpreadsheetUICommand selectFormulas;
		SpreadsheetUICommand selectComments;
		SpreadsheetUICommand selectConditionalFormatting;
		SpreadsheetUICommand selectConstants;
		SpreadsheetUICommand selectDataValidation;
		#endregion
		#endregion Home Tab
		#region Insert Tab
		#region PivotTables
		SpreadsheetUICommand insertPivotTable;
		#endregion
		#region Tables
		SpreadsheetUICommand insertTable;
		#endregion
		#region Charts
		/// <summary>
		/// The chart insertion fields form a three-level naming tree: a family group (column, line,
		/// pie, bar, area, scatter, bubble, other), then 2D/3D or shape subgroups, then one field
		/// per chart variant.
		/// </summary>
		SpreadsheetUICommand insertChartColumnCommandGroup;
		SpreadsheetUICommand insertChartColumn2DCommandGroup;
		SpreadsheetUICommand insertChartColumnClustered2D;
		SpreadsheetUICommand insertChartColumnStacked2D;
		SpreadsheetUICommand insertChartColumnPercentStacked2D;
		SpreadsheetUICommand insertChartColumn3DCommandGroup;
		SpreadsheetUICommand insertChartColumnClustered3D;
		SpreadsheetUICommand insertChartColumnStacked3D;
		SpreadsheetUICommand insertChartColumnPercentStacked3D;
		SpreadsheetUICommand insertChartColumn3D;
		SpreadsheetUICommand insertChartCylinderCommandGroup;
		SpreadsheetUICommand insertChartCylinderClustered;
		SpreadsheetUICommand insertChartCylinderStacked;
		SpreadsheetUICommand insertChartCylinderPercentStacked;
		SpreadsheetUICommand insertChartCylinder;
		SpreadsheetUICommand insertChartConeCommandGroup;
		SpreadsheetUICommand insertChartConeClustered;
		SpreadsheetUICommand insertChartConeStacked;
		SpreadsheetUICommand insertChartConePercentStacked;
		SpreadsheetUICommand insertChartCone;
		SpreadsheetUICommand insertChartPyramidCommandGroup;
		SpreadsheetUICommand insertChartPyramidClustered;
		SpreadsheetUICommand insertChartPyramidStacked;
		SpreadsheetUICommand insertChartPyramidPercentStacked;
		SpreadsheetUICommand insertChartPyramid;
		SpreadsheetUICommand insertChartLineCommandGroup;
		SpreadsheetUICommand insertChartLine2DCommandGroup;
		SpreadsheetUICommand insertChartLine;
		SpreadsheetUICommand insertChartStackedLine;
		SpreadsheetUICommand insertChartPercentStackedLine;
		SpreadsheetUICommand insertChartLineWithMarkers;
		SpreadsheetUICommand insertChartStackedLineWithMarkers;
		SpreadsheetUICommand insertChartPercentStackedLineWithMarkers;
		SpreadsheetUICommand insertChartLine3DCommandGroup;
		SpreadsheetUICommand insertChartLine3D;
		/// <summary>
		/// The pie family holds 2D, 3D and doughnut subgroups, so doughnut charts are reached
		/// through the pie group fields.
		/// </summary>
		SpreadsheetUICommand insertChartPieCommandGroup;
		SpreadsheetUICommand insertChartPie2DCommandGroup;
		SpreadsheetUICommand insertChartPie2D;
		SpreadsheetUICommand insertChartPieExploded2D;
		SpreadsheetUICommand insertChartPie3DCommandGroup;
		SpreadsheetUICommand insertChartPie3D;
		SpreadsheetUICommand insertChartPieExploded3D;
		SpreadsheetUICommand insertChartDoughnut2DCommandGroup;
		SpreadsheetUICommand insertChartDoughnut2D;
		SpreadsheetUICommand insertChartDoughnutExploded2D;
		SpreadsheetUICommand insertChartBarCommandGroup;
		SpreadsheetUICommand insertChartBar2DCommandGroup;
		SpreadsheetUICommand insertChartBarClustered2D;
		SpreadsheetUICommand insertChartBarStacked2D;
		SpreadsheetUICommand insertChartBarPercentStacked2D;
		SpreadsheetUICommand insertChartBar3DCommandGroup;
		SpreadsheetUICommand insertChartBarClustered3D;
		SpreadsheetUICommand insertChartBarStacked3D;
		SpreadsheetUICommand insertChartBarPercentStacked3D;
		SpreadsheetUICommand insertChartHorizontalCylinderCommandGroup;
		SpreadsheetUICommand insertChartHorizontalCylinderClustered;
		SpreadsheetUICommand insertChartHorizontalCylinderStacked;
		SpreadsheetUICommand insertChartHorizontalCylinderPercentStacked;
		SpreadsheetUICommand insertChartHorizontalConeCommandGroup;
		SpreadsheetUICommand insertChartHorizontalConeClustered;
		SpreadsheetUICommand insertChartHorizontalConeStacked;
		SpreadsheetUICommand insertChartHorizontalConePercentStacked;
		SpreadsheetUICommand insertChartHorizontalPyramidCommandGroup;
		SpreadsheetUICommand insertChartHorizontalPyramidClustered;
		SpreadsheetUICommand insertChartHorizontalPyramidStacked;
		SpreadsheetUICommand insertChartHorizontalPyramidPercentStacked;
		SpreadsheetUICommand insertChartAreaCommandGroup;
		SpreadsheetUICommand insertChartArea2DCommandGroup;
		SpreadsheetUICommand insertChartArea;
		SpreadsheetUICommand insertChartStackedArea;
		SpreadsheetUICommand insertChartPercentStackedArea;
		SpreadsheetUICommand insertChartArea3DCommandGroup;
		SpreadsheetUICommand insertChartArea3D;
		SpreadsheetUICommand insertChartStackedArea3D;
		SpreadsheetUICommand insertChartPercentStackedArea3D;
		SpreadsheetUICommand insertChartScatterCommandGroup;
		SpreadsheetUICommand insertChartScatterMarkers;
		SpreadsheetUICommand insertChartScatterSmoothLinesAndMarkers;
		SpreadsheetUICommand insertChartScatterSmoothLines;
		SpreadsheetUICommand insertChartScatterLinesAndMarkers;
		SpreadsheetUICommand insertChartScatterLines;
		SpreadsheetUICommand insertChartBubbleCommandGroup;
		SpreadsheetUICommand insertChartBubble;
		SpreadsheetUICommand insertChartBubble3D;
		/// <summary>
		/// insertChartOtherCommandGroup comes before the stock and radar subgroups, which are the
		/// last chart insertion fields.
		/// </summary>
		SpreadsheetUICommand insertChartOtherCommandGroup;
		SpreadsheetUICommand insertChartStockCommandGroup;
		SpreadsheetUICommand insertChartStockHighLowClose;
		SpreadsheetUICommand insertChartStockOpenHighLowClose;
		SpreadsheetUICommand insertChartStockVolumeHighLowClose;
		SpreadsheetUICommand insertChartStockVolumeOpenHighLowClose;
		SpreadsheetUICommand insertChartRadarCommandGroup;
		SpreadsheetUICommand insertChartRadar;
		SpreadsheetUICommand insertChartRadarWithMarkers;
		SpreadsheetUICommand insertChartRadarFilled;
		#endregion
		#region Links
		/// <summary>
		/// The Links region holds the picture, hyperlink and symbol insertion commands.
		/// </summary>
		SpreadsheetUICommand insertPicture;
		SpreadsheetUICommand insertHyperlink;
		SpreadsheetUICommand insertSymbol;
		#endregion
		#endregion Insert Tab
		#region Page Layout Tab
		#region Page setup
		/// <summary>
		/// The Page Layout fields cover margins, orientation, paper size and print area groups,
		/// then print titles and the sheet option toggles. For paper size, only the group and a
		/// "more sizes" command are declared.
		/// </summary>
		SpreadsheetUICommand pageLayoutMarginsCommandGroup;
		SpreadsheetUICommand pageLayoutNormalMargins;
		SpreadsheetUICommand pageLayoutWideMargins;
		SpreadsheetUICommand pageLayoutNarrowMargins;
		SpreadsheetUICommand pageLayoutCustomMargins;
		SpreadsheetUICommand pageLayoutOrientationCommandGroup;
		SpreadsheetUICommand pageLayoutPortraitOrientation;
		SpreadsheetUICommand pageLayoutLandscapeOrientation;
		SpreadsheetUICommand pageLayoutPaperKindCommandGroup;
		SpreadsheetUICommand pageLayoutMorePaperSizes;
		SpreadsheetUICommand pageLayoutPrintAreaCommandGroup;
		SpreadsheetUICommand pageLayoutSetPrintArea;
		SpreadsheetUICommand pageLayoutClearPrintArea;
		SpreadsheetUICommand pageLayoutAddPrintArea;
		SpreadsheetUICommand pageLayoutPrintTitles;
		#endregion
		#region SheetOptions
		SpreadsheetUICommand pageLayoutShowGridlines;
		SpreadsheetUICommand pageLayoutShowHeadings;
		SpreadsheetUICommand pageLayoutPrintGridlines;
		SpreadsheetUICommand pageLayoutPrintHeadings;
		#endregion
		#region Arrange
		/// <summary>
		/// Bring-forward and send-backward each have a group field and two member commands. They
		/// are in the Page Layout tab, not the drawing tool region.
		/// </summary>
		SpreadsheetUICommand bringForwardCommandGroup;
		SpreadsheetUICommand bringForward;
		SpreadsheetUICommand bringToFront;
		SpreadsheetUICommand sendBackwardCommandGroup;
		SpreadsheetUICommand sendBackward;
		SpreadsheetUICommand sendToBack;
		#endregion
		#endregion Page Layout Tab
		#region Formulas Tab
		#region FunctionLibrary
		/// <summary>
		/// The Formulas tab function library has one CommandGroup field per function category and
		/// no per-function fields. The per-function insert commands are in the Home tab's Editing
		/// region.
		/// </summary>
		SpreadsheetUICommand functionsAutoSumCommandGroup;
		SpreadsheetUICommand functionsFinancialCommandGroup;
		SpreadsheetUICommand functionsLogicalCommandGroup;
		SpreadsheetUICommand functionsTextCommandGroup;
		SpreadsheetUICommand functionsDateAndTimeCommandGroup;
		SpreadsheetUICommand functionsLookupAndReferenceCommandGroup;
		SpreadsheetUICommand functionsMathAndTrigonometryCommandGroup;
		SpreadsheetUICommand functionsMoreCommandGroup;
		SpreadsheetUICommand functionsStatisticalCommandGroup;
		SpreadsheetUICommand functionsEngineeringCommandGroup;
		SpreadsheetUICommand functionsInformationCommandGroup;
		SpreadsheetUICommand functionsCompatibilityCommandGroup;
		SpreadsheetUICommand functionsWebCommandGroup;
		#endregion
		#region DefinedNames
		/// <summary>
		/// defineNameCommand is the only field in this tab whose name ends in Command without being
		/// a group, so it has to be referenced by that exact name.
		/// </summary>
		SpreadsheetUICommand showNameManager;
		SpreadsheetUICommand defineNameCommand;
		SpreadsheetUICommand insertDefinedNameCommandGroup;
		SpreadsheetUICommand createDefinedNamesFromSelection;
		#endregion
		#region FormulaAuditing
		SpreadsheetUICommand showFormulas;
		#endregion
		#region Calculation
		/// <summary>
		/// The calculation mode fields (automatic, manual) sit under
		/// calculationOptionsCommandGroup. calculateNow and calculateSheet follow as standalone
		/// fields.
		/// </summary>
		SpreadsheetUICommand calculationOptionsCommandGroup;
		SpreadsheetUICommand calculationModeAutomatic;
		SpreadsheetUICommand calculationModeManual;
		SpreadsheetUICommand calculateNow;
		SpreadsheetUICommand calculateSheet;
		#endregion
		#endregion Formulas Tab
		#region Data Tab
		#region DataTools
		/// <summary>
		/// dataValidationCommandGroup and dataValidation are separate fields, followed by the
		/// circle-invalid and clear-circles commands.
		/// </summary>
		SpreadsheetUICommand dataValidationCommandGroup;
		SpreadsheetUICommand dataValidation;
		SpreadsheetUICommand dataCircleValidationInvalidData;
		SpreadsheetUICommand dataClearValidationCircles;
		#endregion
		#region Outline
		/// <summary>
		/// Outline grouping and ungrouping each have a group field. Subtotal and the show/hide
		/// detail commands are standalone fields in the same region.
		/// </summary>
		SpreadsheetUICommand dataOutlineSetting;
		SpreadsheetUICommand dataOutlineGroupCommandGroup;
		SpreadsheetUICommand dataGroupOutline;
		SpreadsheetUICommand dataAutoOutline;
		SpreadsheetUICommand dataOutlineUngroupCommandGroup;
		SpreadsheetUICommand dataUngroupOutline;
		SpreadsheetUICommand dataClearOutline;
		SpreadsheetUICommand dataSubtotal;
		SpreadsheetUICommand dataShowDetail;
		SpreadsheetUICommand dataHideDetail;
		#endregion 
		#endregion Data Tab
		#region Review Tab
		#region Comments
		/// <summary>
		/// The comment commands (insert, edit, delete, show/hide) are four separate fields, apart
		/// from clearComments and selectComments in the Home tab.
		/// </summary>
		SpreadsheetUICommand insertComment;
		SpreadsheetUICommand editComment;
		SpreadsheetUICommand deleteComment;
		SpreadsheetUICommand showHideComment;
		#endregion
		#region Changes
		SpreadsheetUICommand unprotectSheet;
		SpreadsheetUICommand protectWorkbook;
		SpreadsheetUICommand unprotectWorkbook;
		SpreadsheetUICommand showProtectedRangeManager;
		#endregion 
		#endregion Review Tab
		#region View Tab
		#region Zoom
		/// <summary>
		/// Zoom in, zoom out, zoom and the 100 percent preset are independent fields with no shared
		/// zoom state declared here.
		/// </summary>
		SpreadsheetUICommand zoom;
		SpreadsheetUICommand zoomOut;
		SpreadsheetUICommand zoomIn;
		SpreadsheetUICommand zoom100Percent;
		#endregion
		#region Window
		/// <summary>
		/// The freeze panes group holds freeze, unfreeze, top row and first column commands.
		/// </summary>
		SpreadsheetUICommand freezePanesCommandGroup;
		SpreadsheetUICommand freezePanes;
		SpreadsheetUICommand unfreezePanes;
		SpreadsheetUICommand freezeTopRow;
		SpreadsheetUICommand freezeFirstColumn;
		#endregion
		#endregion View Tab
		#region Chart Tool Tab
		#region ChartType
		/// <summary>
		/// The chart tool fields come before the Design tab region. That region holds only chart
		/// label, axis, gridline and analysis commands, not table or pivot design commands.
		/// </summary>
		SpreadsheetUICommand chartChangeType;
		#endregion
		#region ChartData
		SpreadsheetUICommand chartSwitchRowColumn;
		SpreadsheetUICommand chartSelectData;
		#endregion
		#region ChartLayouts
		SpreadsheetUICommand modifyChartLayout;
		#endregion
		#region ChartStyles
		SpreadsheetUICommand modifyChartStyle;
		#endregion
		#region ChartLocation
		SpreadsheetUICommand moveChart;
		#endregion
		#endregion Chart Tool Tab
		#region Design Tab
		#region ChartLabels
		/// <summary>
		/// Each chart label kind (title, horizontal and vertical axis titles, legend, data labels)
		/// has a group field followed by one field per placement option, including a None option
		/// where one is declared.
		/// </summary>
		SpreadsheetUICommand chartTitleCommandGroup;
		SpreadsheetUICommand chartTitleNone;
		SpreadsheetUICommand chartTitleCenteredOverlay;
		SpreadsheetUICommand chartTitleAbove;
		SpreadsheetUICommand chartAxisTitlesCommandGroup;
		SpreadsheetUICommand chartPrimaryHorizontalAxisTitleCommandGroup;
		SpreadsheetUICommand chartPrimaryHorizontalAxisTitleNone;
		SpreadsheetUICommand chartPrimaryHorizontalAxisTitleBelow;
		SpreadsheetUICommand chartPrimaryVerticalAxisTitleCommandGroup;
		SpreadsheetUICommand chartPrimaryVerticalAxisTitleNone;
		SpreadsheetUICommand chartPrimaryVerticalAxisTitleRotated;
		SpreadsheetUICommand chartPrimaryVerticalAxisTitleVertical;
		SpreadsheetUICommand chartPrimaryVerticalAxisTitleHorizontal;
		SpreadsheetUICommand chartLegendCommandGroup;
		SpreadsheetUICommand chartLegendNone;
		SpreadsheetUICommand chartLegendAtRight;
		SpreadsheetUICommand chartLegendAtTop;
		SpreadsheetUICommand chartLegendAtLeft;
		SpreadsheetUICommand chartLegendAtBottom;
		SpreadsheetUICommand chartLegendOverlayAtRight;
		SpreadsheetUICommand chartLegendOverlayAtLeft;
		SpreadsheetUICommand chartDataLabelsCommandGroup;
		SpreadsheetUICommand chartDataLabelsNone;
		SpreadsheetUICommand chartDataLabelsDefault;
		SpreadsheetUICommand chartDataLabelsCenter;
		SpreadsheetUICommand chartDataLabelsInsideEnd;
		SpreadsheetUICommand chartDataLabelsInsideBase;
		SpreadsheetUICommand chartDataLabelsOutsideEnd;
		SpreadsheetUICommand chartDataLabelsBestFit;
		SpreadsheetUICommand chartDataLabelsLeft;
		SpreadsheetUICommand chartDataLabelsRight;
		SpreadsheetUICommand chartDataLabelsAbove;
		SpreadsheetUICommand chartDataLabelsBelow;
		#endregion
		#region ChartAxes
		/// <summary>
		/// The horizontal and vertical axis groups declare the same set of options (hide,
		/// direction, hide labels, default, logarithm, thousands, millions, billions), so a change
		/// to one axis usually needs the matching field on the other.
		/// </summary>
		SpreadsheetUICommand chartAxesCommandGroup;
		SpreadsheetUICommand chartPrimaryHorizontalAxisCommandGroup;
		SpreadsheetUICommand chartHidePrimaryHorizontalAxis;
		SpreadsheetUICommand chartPrimaryHorizontalAxisLeftToRight;
		SpreadsheetUICommand chartPrimaryHorizontalAxisRightToLeft;
		SpreadsheetUICommand chartPrimaryHorizontalAxisHideLabels;
		SpreadsheetUICommand chartPrimaryHorizontalAxisDefault;
		SpreadsheetUICommand chartPrimaryHorizontalAxisScaleLogarithm;
		SpreadsheetUICommand chartPrimaryHorizontalAxisScaleThousands;
		SpreadsheetUICommand chartPrimaryHorizontalAxisScaleMillions;
		SpreadsheetUICommand chartPrimaryHorizontalAxisScaleBillions;
		SpreadsheetUICommand chartPrimaryVerticalAxisCommandGroup;
		SpreadsheetUICommand chartHidePrimaryVerticalAxis;
		SpreadsheetUICommand chartPrimaryVerticalAxisLeftToRight;
		SpreadsheetUICommand chartPrimaryVerticalAxisRightToLeft;
		SpreadsheetUICommand chartPrimaryVerticalAxisHideLabels;
		SpreadsheetUICommand chartPrimaryVerticalAxisDefault;
		SpreadsheetUICommand chartPrimaryVerticalAxisScaleLogarithm;
		SpreadsheetUICommand chartPrimaryVerticalAxisScaleThousands;
		SpreadsheetUICommand chartPrimaryVerticalAxisScaleMillions;
		SpreadsheetUICommand chartPrimaryVerticalAxisScaleBillions;
		#endregion
		#region ChartGridlines
		/// <summary>
		/// Gridline fields are organized like the axis fields: one group per axis, each with None,
		/// Major, Minor and MajorAndMinor options.
		/// </summary>
		SpreadsheetUICommand chartGridlinesCommandGroup;
		SpreadsheetUICommand chartPrimaryHorizontalGridlinesCommandGroup;
		SpreadsheetUICommand chartPrimaryHorizontalGridlinesNone;
		SpreadsheetUICommand chartPrimaryHorizontalGridlinesMajor;
		SpreadsheetUICommand chartPrimaryHorizontalGridlinesMinor;
		SpreadsheetUICommand chartPrimaryHorizontalGridlinesMajorAndMinor;
		SpreadsheetUICommand chartPrimaryVerticalGridlinesCommandGroup;
		SpreadsheetUICommand chartPrimaryVerticalGridlinesNone;
		SpreadsheetUICommand chartPrimaryVerticalGridlinesMajor;
		SpreadsheetUICommand chartPrimaryVerticalGridlinesMinor;
		SpreadsheetUICommand chartPrimaryVerticalGridlinesMajorAndMinor;
		#endregion
		#region ChartAnalysis
		/// <summary>
		/// The analysis fields cover lines, up/down bars and error bars, each with its own group
		/// field and a none or hide option.
		/// </summary>
		SpreadsheetUICommand chartLinesCommandGroup;
		SpreadsheetUICommand chartLinesNone;
		SpreadsheetUICommand chartShowDropLines;
		SpreadsheetUICommand chartShowHighLowLines;
		SpreadsheetUICommand chartShowDropLinesAndHighLowLines;
		SpreadsheetUICommand chartShowSeriesLines;
		SpreadsheetUICommand chartUpDownBarsCommandGroup;
		SpreadsheetUICommand chartHideUpDownBars;
		SpreadsheetUICommand chartShowUpDownBars;
		SpreadsheetUICommand chartErrorBarsCommandGroup;
		SpreadsheetUICommand chartErrorBarsNone;
		SpreadsheetUICommand chartErrorBarsPercentage;
		SpreadsheetUICommand chartErrorBarsStandardError;
		SpreadsheetUICommand chartErrorBarsStandardDeviation;
		#endregion
		#endregion Design Tab
		#region Table Tools Tabs
		#region ServiceTab
		/// <summary>
		/// The table tool fields cover converting to a range, the six toggles for header, total,
		/// banded and first/last column display, and tableStyle.
		/// </summary>
		SpreadsheetUICommand tableConvertToRange;
		#endregion
		#region ShowElement
		SpreadsheetUICommand tableToggleHeaderRow;
		SpreadsheetUICommand tableToggleTotalRow;
		SpreadsheetUICommand tableToggleBandedColumns;
		SpreadsheetUICommand tableToggleFirstColumn;
		SpreadsheetUICommand tableToggleLastColumn;
		SpreadsheetUICommand tableToggleBandedRows;
		#endregion
		#region TableStylesGr
		SpreadsheetUICommand tableStyle;
		#endregion
		#endregion
		#region PivotTableTool
		#region Options
		/// <summary>
		/// The pivot table options region holds group, refresh, clear, select and calculation
		/// groups, each followed by its member commands. movePivotTable and
		/// changeDataSourcePivotTable are standalone fields among them.
		/// </summary>
		SpreadsheetUICommand optionsPivotTable;
		SpreadsheetUICommand selectFieldTypePivotTable;
		SpreadsheetUICommand pivotTableExpandField;
		SpreadsheetUICommand pivotTableCollapseField;
		SpreadsheetUICommand pivotTableGroupSelection;
		SpreadsheetUICommand pivotTableUngroup;
		SpreadsheetUICommand pivotTableGroupField;
		SpreadsheetUICommand pivotTableDataRefreshCommandGroup;
		SpreadsheetUICommand refreshPivotTable;
		SpreadsheetUICommand refreshAllPivotTable;
		SpreadsheetUICommand changeDataSourcePivotTable;
		SpreadsheetUICommand pivotTableActionsClearGroup;
		SpreadsheetUICommand clearAllPivotTable;
		SpreadsheetUICommand clearFiltersPivotTable;
		SpreadsheetUICommand pivotTableActionsSelectGroup;
		SpreadsheetUICommand selectValuesPivotTable;
		SpreadsheetUICommand selectLabelsPivotTable;
		SpreadsheetUICommand selectEntirePivotTable;
		SpreadsheetUICommand movePivotTable;
		SpreadsheetUICommand pivotTableCalculationFieldsItemsSetsGroup;
		SpreadsheetUICommand pivotTableCalculatedField;
		SpreadsheetUICommand pivotTableCalculatedItem;
		SpreadsheetUICommand pivotTableCalculatedItemSolveOrder;
		SpreadsheetUICommand pivotTableListFormulas;
		#endregion
		#region Show
		/// <summary>
		/// These three fields toggle pivot table display elements: the field list panel, the
		/// expand/collapse buttons and the field headers.
		/// </summary>
		SpreadsheetUICommand fieldListPanelPivotTable;
		SpreadsheetUICommand showPivotTableExpandCollapseButtons;
		SpreadsheetUICommand showPivotTableFieldHeaders;
		#endregion
		#region Layout
		/// <summary>
		/// The layout region has four group fields (subtotals, grand totals, report layout, blank
		/// rows), each followed by mutually named alternatives, such as the three report forms and
		/// the repeat/do-not-repeat label pair.
		/// </summary>
		SpreadsheetUICommand pivotTableLayoutSubtotalsGroup;
		SpreadsheetUICommand pivotTableDoNotShowSubtotals;
		SpreadsheetUICommand pivotTableShowAllSubtotalsAtBottom;
		SpreadsheetUICommand pivotTableShowAllSubtotalsAtTop;
		SpreadsheetUICommand pivotTableLayoutGrandTotalsGroup;
		SpreadsheetUICommand pivotTableGrandTotalsOffRowsColumns;
		SpreadsheetUICommand pivotTableGrandTotalsOnRowsColumns;
		SpreadsheetUICommand pivotTableGrandTotalsOnRowsOnly;
		SpreadsheetUICommand pivotTableGrandTotalsOnColumnsOnly;
		SpreadsheetUICommand pivotTableLayoutReportLayoutGroup;
		SpreadsheetUICommand pivotTableShowCompactForm;
		SpreadsheetUICommand pivotTableShowOutlineForm;
		SpreadsheetUICommand pivotTableShowTabularForm;
		SpreadsheetUICommand pivotTableRepeatAllItemLabels;
		SpreadsheetUICommand pivotTableDoNotRepeatItemLabels;
		SpreadsheetUICommand pivotTableLayoutBlankRowsGroup;
		SpreadsheetUICommand pivotTableInsertBlankLineEachItem;
		SpreadsheetUICommand pivotTableRemoveBlankLineEachItem;
		#endregion
		#region  PivotTable Styles
		/// <summary>
		/// The last region holds four pivot header and banding toggles plus pivotTableStyle. These
		/// are the final fields of the class.
		/// </summary>
		SpreadsheetUICommand pivotTableToggleRowHeaders;
		SpreadsheetUICommand pivotTableToggleColumnHeaders;
		SpreadsheetUICommand pivotTableToggleBandedRows;
		SpreadsheetUICommand pivotTableToggleBandedColumns;
		SpreadsheetUICommand pivotTableStyle;
		#endregion
		#endregion
	}
	#endregion
}
