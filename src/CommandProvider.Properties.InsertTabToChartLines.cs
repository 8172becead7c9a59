/*
 * Exposes the provider's commands as read-only ICommand properties so views can bind to them by
 * name. The groups are chart insertion by chart family; picture, hyperlink and symbol insertion;
 * page layout; drawing order; formula function categories; defined names; calculation; data
 * validation and outlining; comments; protection; zoom; freeze panes; and chart layout settings.
 * Each getter hands back its backing field unchanged, with no lazy creation, null check or change
 * notification, so a binding that reads one before its field is assigned receives null. Properties
 * ending in CommandGroup sit just before the commands that share their name prefix.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;
using System.Windows.Xps;
using System.Windows.Markup;
using System.Windows.Controls;

using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;

using DevExpress.Spreadsheet;
using DevExpress.Office.Localization;
using DevExpress.Garsator.Spreadsheet.UI;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.SyvoRia.Commands;
using DevExpress.Garsator.Spreadsheet.Themes;
using ME = DevExpress.Garsator.Spreadsheet.Themes.SpreadsheetThemeKeyExtension;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class CommandProvider : ViewModelBase, IDisposable {
		#region Properties
		/// <summary>
		/// Pyramid family: the group property comes first, then the clustered, stacked and
		/// percent-stacked variants, then a plain pyramid command, five properties in all.
		/// </summary>
		public ICommand InsertChartPyramidCommandGroup { get { return insertChartPyramidCommandGroup; } }
		/// <summary>
		/// With no setter, a value here can change only through its backing field, and nothing in
		/// the getter raises PropertyChanged when that happens.
		/// </summary>
		public ICommand InsertChartPyramidClustered { get { return insertChartPyramidClustered; } }
		public ICommand InsertChartPyramidStacked { get { return insertChartPyramidStacked; } }
		public ICommand InsertChartPyramidPercentStacked { get { return insertChartPyramidPercentStacked; } }
		public ICommand InsertChartPyramid { get { return insertChartPyramid; } }
		/// <summary>
		/// Line charts use two levels: an outer line group, then a 2D group followed by six
		/// commands and a 3D group followed by one.
		/// </summary>
		public ICommand InsertChartLineCommandGroup { get { return insertChartLineCommandGroup; } }
		public ICommand InsertChartLine2DCommandGroup { get { return insertChartLine2DCommandGroup; } }
		/// <summary>
		/// XAML bindings find these properties by name at run time, so renaming one still compiles
		/// but leaves any binding that uses the old name unresolved.
		/// </summary>
		public ICommand InsertChartLine { get { return insertChartLine; } }
		public ICommand InsertChartStackedLine { get { return insertChartStackedLine; } }
		public ICommand InsertChartPercentStackedLine { get { return insertChartPercentStackedLine; } }
		/// <summary>
		/// The three with-markers variants repeat the plain, stacked and percent-stacked order of
		/// the three line commands above them.
		/// </summary>
		public ICommand InsertChartLineWithMarkers { get { return insertChartLineWithMarkers; } }
		public ICommand InsertChartStackedLineWithMarkers { get { return insertChartStackedLineWithMarkers; } }
		public ICommand InsertChartPercentStackedLineWithMarkers { get { return insertChartPercentStackedLineWithMarkers; } }
		public ICommand InsertChartLine3DCommandGroup { get { return insertChartLine3DCommandGroup; } }
		public ICommand InsertChartLine3D { get { return insertChartLine3D; } }
		/// <summary>
		/// Pie charts follow the same two-level shape as lines: a 2D and a 3D subgroup, each
		/// followed by a plain and an exploded command.
		/// </summary>
		public ICommand InsertChartPieCommandGroup { get { return insertChartPieCommandGroup; } }
		public ICommand InsertChartPie2DCommandGroup { get { return insertChartPie2DCommandGroup; } }
		public ICommand InsertChartPie2D { get { return insertChartPie2D; } }
		public ICommand InsertChartPieExploded2D { get { return insertChartPieExploded2D; } }
		public ICommand InsertChartPie3DCommandGroup { get { return insertChartPie3DCommandGroup; } }
		public ICommand InsertChartPie3D { get { return insertChartPie3D; } }
		public ICommand InsertChartPieExploded3D { get { return insertChartPieExploded3D; } }
		/// <summary>
		/// Doughnut has only a 2D subgroup, again with a plain and an exploded command, and no 3D
		/// counterpart among these properties.
		/// </summary>
		public ICommand InsertChartDoughnut2DCommandGroup { get { return insertChartDoughnut2DCommandGroup; } }
		public ICommand InsertChartDoughnut2D { get { return insertChartDoughnut2D; } }
		public ICommand InsertChartDoughnutExploded2D { get { return insertChartDoughnutExploded2D; } }
		/// <summary>
		/// Bar charts: the 2D and 3D subgroups are each followed by clustered, stacked and
		/// percent-stacked commands, in that order.
		/// </summary>
		public ICommand InsertChartBarCommandGroup { get { return insertChartBarCommandGroup; } }
		public ICommand InsertChartBar2DCommandGroup { get { return insertChartBar2DCommandGroup; } }
		public ICommand InsertChartBarClustered2D { get { return insertChartBarClustered2D; } }
		public ICommand InsertChartBarStacked2D { get { return insertChartBarStacked2D; } }
		public ICommand InsertChartBarPercentStacked2D { get { return insertChartBarPercentStacked2D; } }
		public ICommand InsertChartBar3DCommandGroup { get { return insertChartBar3DCommandGroup; } }
		public ICommand InsertChartBarClustered3D { get { return insertChartBarClustered3D; } }
		public ICommand InsertChartBarStacked3D { get { return insertChartBarStacked3D; } }
		public ICommand InsertChartBarPercentStacked3D { get { return insertChartBarPercentStacked3D; } }
		/// <summary>
		/// The horizontal cylinder, cone and pyramid groups share one layout: the group property,
		/// then clustered, stacked and percent-stacked commands, four properties per shape.
		/// </summary>
		public ICommand InsertChartHorizontalCylinderCommandGroup { get { return insertChartHorizontalCylinderCommandGroup; } }
		public ICommand InsertChartHorizontalCylinderClustered { get { return insertChartHorizontalCylinderClustered; } }
		public ICommand InsertChartHorizontalCylinderStacked { get { return insertChartHorizontalCylinderStacked; } }
		public ICommand InsertChartHorizontalCylinderPercentStacked { get { return insertChartHorizontalCylinderPercentStacked; } }
		public ICommand InsertChartHorizontalConeCommandGroup { get { return insertChartHorizontalConeCommandGroup; } }
		public ICommand InsertChartHorizontalConeClustered { get { return insertChartHorizontalConeClustered; } }
		public ICommand InsertChartHorizontalConeStacked { get { return insertChartHorizontalConeStacked; } }
		public ICommand InsertChartHorizontalConePercentStacked { get { return insertChartHorizontalConePercentStacked; } }
		public ICommand InsertChartHorizontalPyramidCommandGroup { get { return insertChartHorizontalPyramidCommandGroup; } }
		public ICommand InsertChartHorizontalPyramidClustered { get { return insertChartHorizontalPyramidClustered; } }
		public ICommand InsertChartHorizontalPyramidStacked { get { return insertChartHorizontalPyramidStacked; } }
		public ICommand InsertChartHorizontalPyramidPercentStacked { get { return insertChartHorizontalPyramidPercentStacked; } }
		/// <summary>
		/// Area charts repeat the bar layout with 2D and 3D subgroups of three commands each, but
		/// the plain variant carries no Clustered suffix.
		/// </summary>
		public ICommand InsertChartAreaCommandGroup { get { return insertChartAreaCommandGroup; } }
		public ICommand InsertChartArea2DCommandGroup { get { return insertChartArea2DCommandGroup; } }
		public ICommand InsertChartArea { get { return insertChartArea; } }
		public ICommand InsertChartStackedArea { get { return insertChartStackedArea; } }
		public ICommand InsertChartPercentStackedArea { get { return insertChartPercentStackedArea; } }
		public ICommand InsertChartArea3DCommandGroup { get { return insertChartArea3DCommandGroup; } }
		public ICommand InsertChartArea3D { get { return insertChartArea3D; } }
		public ICommand InsertChartStackedArea3D { get { return insertChartStackedArea3D; } }
		public ICommand InsertChartPercentStackedArea3D { get { return insertChartPercentStackedArea3D; } }
		/// <summary>
		/// Scatter has one flat group of five commands that combine markers, smooth lines and
		/// straight lines.
		/// </summary>
		public ICommand InsertChartScatterCommandGroup { get { return insertChartScatterCommandGroup; } }
		public ICommand InsertChartScatterMarkers { get { return insertChartScatterMarkers; } }
		public ICommand InsertChartScatterSmoothLinesAndMarkers { get { return insertChartScatterSmoothLinesAndMarkers; } }
		public ICommand InsertChartScatterSmoothLines { get { return insertChartScatterSmoothLines; } }
		public ICommand InsertChartScatterLinesAndMarkers { get { return insertChartScatterLinesAndMarkers; } }
		public ICommand InsertChartScatterLines { get { return insertChartScatterLines; } }
		/// <summary>
		/// The bubble group is followed by a flat command and a 3D command.
		/// </summary>
		public ICommand InsertChartBubbleCommandGroup { get { return insertChartBubbleCommandGroup; } }
		public ICommand InsertChartBubble { get { return insertChartBubble; } }
		public ICommand InsertChartBubble3D { get { return insertChartBubble3D; } }
		/// <summary>
		/// The other-charts group precedes the stock and radar groups; stock is followed by four
		/// commands and radar by three.
		/// </summary>
		public ICommand InsertChartOtherCommandGroup { get { return insertChartOtherCommandGroup; } }
		public ICommand InsertChartStockCommandGroup { get { return insertChartStockCommandGroup; } }
		/// <summary>
		/// Stock variants run high-low-close, then open-high-low-close, then the volume forms of
		/// those two in the same order.
		/// </summary>
		public ICommand InsertChartStockHighLowClose { get { return insertChartStockHighLowClose; } }
		public ICommand InsertChartStockOpenHighLowClose { get { return insertChartStockOpenHighLowClose; } }
		public ICommand InsertChartStockVolumeHighLowClose { get { return insertChartStockVolumeHighLowClose; } }
		public ICommand InsertChartStockVolumeOpenHighLowClose { get { return insertChartStockVolumeOpenHighLowClose; } }
		public ICommand InsertChartRadarCommandGroup { get { return insertChartRadarCommandGroup; } }
		public ICommand InsertChartRadar { get { return insertChartRadar; } }
		public ICommand InsertChartRadarWithMarkers { get { return insertChartRadarWithMarkers; } }
		public ICommand InsertChartRadarFilled { get { return insertChartRadarFilled; } }
		/// <summary>
		/// Picture, hyperlink and symbol insertion are standalone commands with no group property
		/// of their own.
		/// </summary>
		public ICommand InsertPicture { get { return insertPicture; } }
		public ICommand InsertHyperlink { get { return insertHyperlink; } }
		public ICommand InsertSymbol { get { return insertSymbol; } }
		/// <summary>
		/// Margins: the group is followed by normal, wide and narrow presets and then a custom
		/// entry.
		/// </summary>
		public ICommand PageLayoutMarginsCommandGroup { get { return pageLayoutMarginsCommandGroup; } }
		public ICommand PageLayoutNormalMargins { get { return pageLayoutNormalMargins; } }
		public ICommand PageLayoutWideMargins { get { return pageLayoutWideMargins; } }
		public ICommand PageLayoutNarrowMargins { get { return pageLayoutNarrowMargins; } }
		public ICommand PageLayoutCustomMargins { get { return pageLayoutCustomMargins; } }
		/// <summary>
		/// Orientation is followed by exactly two commands, portrait and landscape.
		/// </summary>
		public ICommand PageLayoutOrientationCommandGroup { get { return pageLayoutOrientationCommandGroup; } }
		public ICommand PageLayoutPortraitOrientation { get { return pageLayoutPortraitOrientation; } }
		public ICommand PageLayoutLandscapeOrientation { get { return pageLayoutLandscapeOrientation; } }
		/// <summary>
		/// Among these properties the paper kind group is followed only by the more-paper-sizes
		/// command.
		/// </summary>
		public ICommand PageLayoutPaperKindCommandGroup { get { return pageLayoutPaperKindCommandGroup; } }
		public ICommand PageLayoutMorePaperSizes { get { return pageLayoutMorePaperSizes; } }
		/// <summary>
		/// The print area group is followed by set, clear and add; print titles comes next as a
		/// standalone command.
		/// </summary>
		public ICommand PageLayoutPrintAreaCommandGroup { get { return pageLayoutPrintAreaCommandGroup; } }
		public ICommand PageLayoutSetPrintArea { get { return pageLayoutSetPrintArea; } }
		public ICommand PageLayoutClearPrintArea { get { return pageLayoutClearPrintArea; } }
		public ICommand PageLayoutAddPrintArea { get { return pageLayoutAddPrintArea; } }
		public ICommand PageLayoutPrintTitles { get { return pageLayoutPrintTitles; } }
		/// <summary>
		/// Gridlines and headings each appear twice, once with a Show prefix and once with a Print
		/// prefix, as four standalone commands.
		/// </summary>
		public ICommand PageLayoutShowGridlines { get { return pageLayoutShowGridlines; } }
		public ICommand PageLayoutShowHeadings { get { return pageLayoutShowHeadings; } }
		public ICommand PageLayoutPrintGridlines { get { return pageLayoutPrintGridlines; } }
		public ICommand PageLayoutPrintHeadings { get { return pageLayoutPrintHeadings; } }
		/// <summary>
		/// Drawing order: a bring-forward group with step and to-front commands, then a
		/// send-backward group with step and to-back commands.
		/// </summary>
		public ICommand BringForwardCommandGroup { get { return bringForwardCommandGroup; } }
		public ICommand BringForward { get { return bringForward; } }
		public ICommand BringToFront { get { return bringToFront; } }
		public ICommand SendBackwardCommandGroup { get { return sendBackwardCommandGroup; } }
		public ICommand SendBackward { get { return sendBackward; } }
		public ICommand SendToBack { get { return sendToBack; } }
		/// <summary>
		/// Thirteen function category group properties follow with no individual function commands
		/// among them, autosum first.
		/// </summary>
		public ICommand FunctionsAutoSumCommandGroup { get { return functionsAutoSumCommandGroup; } }
		public ICommand FunctionsFinancialCommandGroup { get { return functionsFinancialCommandGroup; } }
		public ICommand FunctionsLogicalCommandGroup { get { return functionsLogicalCommandGroup; } }
		public ICommand FunctionsTextCommandGroup { get { return functionsTextCommandGroup; } }
		public ICommand FunctionsDateAndTimeCommandGroup { get { return functionsDateAndTimeCommandGroup; } }
		public ICommand FunctionsLookupAndReferenceCommandGroup { get { return functionsLookupAndReferenceCommandGroup; } }
		public ICommand FunctionsMathAndTrigonometryCommandGroup { get { return functionsMathAndTrigonometryCommandGroup; } }
		public ICommand FunctionsMoreCommandGroup { get { return functionsMoreCommandGroup; } }
		public ICommand FunctionsStatisticalCommandGroup { get { return functionsStatisticalCommandGroup; } }
		public ICommand FunctionsEngineeringCommandGroup { get { return functionsEngineeringCommandGroup; } }
		public ICommand FunctionsInformationCommandGroup { get { return functionsInformationCommandGroup; } }
		public ICommand FunctionsCompatibilityCommandGroup { get { return functionsCompatibilityCommandGroup; } }
		public ICommand FunctionsWebCommandGroup { get { return functionsWebCommandGroup; } }
		/// <summary>
		/// Defined names: name manager and define name stand alone, and the insert group is
		/// followed by create-from-selection.
		/// </summary>
		public ICommand ShowNameManager { get { return showNameManager; } }
		public ICommand DefineNameCommand { get { return defineNameCommand; } }
		public ICommand InsertDefinedNameCommandGroup { get { return insertDefinedNameCommandGroup; } }
		public ICommand CreateDefinedNamesFromSelection { get { return createDefinedNamesFromSelection; } }
		/// <summary>
		/// Show formulas stands alone before the calculation options group.
		/// </summary>
		public ICommand ShowFormulas { get { return showFormulas; } }
		/// <summary>
		/// The calculation options group is followed by the automatic and manual modes; calculate
		/// now and calculate sheet come after as standalone commands.
		/// </summary>
		public ICommand CalculationOptionsCommandGroup { get { return calculationOptionsCommandGroup; } }
		public ICommand CalculationModeAutomatic { get { return calculationModeAutomatic; } }
		public ICommand CalculationModeManual { get { return calculationModeManual; } }
		public ICommand CalculateNow { get { return calculateNow; } }
		public ICommand CalculateSheet { get { return calculateSheet; } }
		/// <summary>
		/// The data validation group is followed by the validation command and by the
		/// circle-invalid-data and clear-circles pair.
		/// </summary>
		public ICommand DataValidationCommandGroup { get { return dataValidationCommandGroup; } }
		public ICommand DataValidation { get { return dataValidation; } }
		public ICommand DataCircleValidationInvalidData { get { return dataCircleValidationInvalidData; } }
		public ICommand DataClearValidationCircles { get { return dataClearValidationCircles; } }
		/// <summary>
		/// The outline group and ungroup groups are each followed by two commands; subtotal and the
		/// show/hide detail pair follow as standalone commands.
		/// </summary>
		public ICommand DataOutlineGroupCommandGroup { get { return dataOutlineGroupCommandGroup; } }
		public ICommand DataGroupOutline { get { return dataGroupOutline; } }
		public ICommand DataAutoOutline { get { return dataAutoOutline; } }
		public ICommand DataOutlineUngroupCommandGroup { get { return dataOutlineUngroupCommandGroup; } }
		public ICommand DataUngroupOutline { get { return dataUngroupOutline; } }
		public ICommand DataClearOutline { get { return dataClearOutline; } }
		public ICommand DataSubtotal { get { return dataSubtotal; } }
		public ICommand DataShowDetail { get { return dataShowDetail; } }
		public ICommand DataHideDetail { get { return dataHideDetail; } }
		/// <summary>
		/// Comment commands: insert, edit, delete and show/hide, four standalone members.
		/// </summary>
		public ICommand InsertComment { get { return insertComment; } }
		public ICommand EditComment { get { return editComment; } }
		public ICommand DeleteComment { get { return deleteComment; } }
		public ICommand ShowHideComment { get { return showHideComment; } }
		/// <summary>
		/// Protection: unprotect sheet, protect and unprotect workbook, and the protected range
		/// manager; no protect-sheet property appears here.
		/// </summary>
		public ICommand UnprotectSheet { get { return unprotectSheet; } }
		public ICommand ProtectWorkbook { get { return protectWorkbook; } }
		public ICommand UnprotectWorkbook { get { return unprotectWorkbook; } }
		public ICommand ShowProtectedRangeManager { get { return showProtectedRangeManager; } }
		/// <summary>
		/// Zoom has a general command, a step out, a step in and a 100 percent reset.
		/// </summary>
		public ICommand Zoom { get { return zoom; } }
		public ICommand ZoomOut { get { return zoomOut; } }
		public ICommand ZoomIn { get { return zoomIn; } }
		public ICommand Zoom100Percent { get { return zoom100Percent; } }
		/// <summary>
		/// The freeze panes group is followed by freeze, unfreeze, top row and first column.
		/// </summary>
		public ICommand FreezePanesCommandGroup { get { return freezePanesCommandGroup; } }
		public ICommand FreezePanes { get { return freezePanes; } }
		public ICommand UnfreezePanes { get { return unfreezePanes; } }
		public ICommand FreezeTopRow { get { return freezeTopRow; } }
		public ICommand FreezeFirstColumn { get { return freezeFirstColumn; } }
		/// <summary>
		/// Chart tools begin with six standalone commands: change type, switch row/column, select
		/// data, layout, style and move.
		/// </summary>
		public ICommand ChartChangeType { get { return chartChangeType; } }
		public ICommand ChartSwitchRowColumn { get { return chartSwitchRowColumn; } }
		public ICommand ChartSelectData { get { return chartSelectData; } }
		public ICommand ModifyChartLayout { get { return modifyChartLayout; } }
		public ICommand ModifyChartStyle { get { return modifyChartStyle; } }
		public ICommand MoveChart { get { return moveChart; } }
		/// <summary>
		/// The chart title group is followed by none, centered overlay and above.
		/// </summary>
		public ICommand ChartTitleCommandGroup { get { return chartTitleCommandGroup; } }
		public ICommand ChartTitleNone { get { return chartTitleNone; } }
		public ICommand ChartTitleCenteredOverlay { get { return chartTitleCenteredOverlay; } }
		public ICommand ChartTitleAbove { get { return chartTitleAbove; } }
		/// <summary>
		/// Axis titles nest two levels: the horizontal subgroup is followed by none and below; the
		/// vertical one by none, rotated, vertical and horizontal.
		/// </summary>
		public ICommand ChartAxisTitlesCommandGroup { get { return chartAxisTitlesCommandGroup; } }
		public ICommand ChartPrimaryHorizontalAxisTitleCommandGroup { get { return chartPrimaryHorizontalAxisTitleCommandGroup; } }
		public ICommand ChartPrimaryHorizontalAxisTitleNone { get { return chartPrimaryHorizontalAxisTitleNone; } }
		public ICommand ChartPrimaryHorizontalAxisTitleBelow { get { return chartPrimaryHorizontalAxisTitleBelow; } }
		public ICommand ChartPrimaryVerticalAxisTitleCommandGroup { get { return chartPrimaryVerticalAxisTitleCommandGroup; } }
		public ICommand ChartPrimaryVerticalAxisTitleNone { get { return chartPrimaryVerticalAxisTitleNone; } }
		public ICommand ChartPrimaryVerticalAxisTitleRotated { get { return chartPrimaryVerticalAxisTitleRotated; } }
		public ICommand ChartPrimaryVerticalAxisTitleVertical { get { return chartPrimaryVerticalAxisTitleVertical; } }
		public ICommand ChartPrimaryVerticalAxisTitleHorizontal { get { return chartPrimaryVerticalAxisTitleHorizontal; } }
		/// <summary>
		/// The legend group is followed by none, four edge positions (right, top, left, bottom) and
		/// two overlay positions.
		/// </summary>
		public ICommand ChartLegendCommandGroup { get { return chartLegendCommandGroup; } }
		public ICommand ChartLegendNone { get { return chartLegendNone; } }
		public ICommand ChartLegendAtRight { get { return chartLegendAtRight; } }
		public ICommand ChartLegendAtTop { get { return chartLegendAtTop; } }
		public ICommand ChartLegendAtLeft { get { return chartLegendAtLeft; } }
		public ICommand ChartLegendAtBottom { get { return chartLegendAtBottom; } }
		public ICommand ChartLegendOverlayAtRight { get { return chartLegendOverlayAtRight; } }
		public ICommand ChartLegendOverlayAtLeft { get { return chartLegendOverlayAtLeft; } }
		/// <summary>
		/// The data labels group is followed by eleven placements, starting with none and default.
		/// </summary>
		public ICommand ChartDataLabelsCommandGroup { get { return chartDataLabelsCommandGroup; } }
		public ICommand ChartDataLabelsNone { get { return chartDataLabelsNone; } }
		public ICommand ChartDataLabelsDefault { get { return chartDataLabelsDefault; } }
		public ICommand ChartDataLabelsCenter { get { return chartDataLabelsCenter; } }
		public ICommand ChartDataLabelsInsideEnd { get { return chartDataLabelsInsideEnd; } }
		public ICommand ChartDataLabelsInsideBase { get { return chartDataLabelsInsideBase; } }
		public ICommand ChartDataLabelsOutsideEnd { get { return chartDataLabelsOutsideEnd; } }
		public ICommand ChartDataLabelsBestFit { get { return chartDataLabelsBestFit; } }
		public ICommand ChartDataLabelsLeft { get { return chartDataLabelsLeft; } }
		public ICommand ChartDataLabelsRight { get { return chartDataLabelsRight; } }
		public ICommand ChartDataLabelsAbove { get { return chartDataLabelsAbove; } }
		public ICommand ChartDataLabelsBelow { get { return chartDataLabelsBelow; } }
		/// <summary>
		/// The axes group nests a horizontal and a vertical subgroup, each followed by the same
		/// nine commands in the same order: hide, two directions, hide labels, default, then
		/// logarithm, thousands, millions and billions scales.
		/// </summary>
		public ICommand ChartAxesCommandGroup { get { return chartAxesCommandGroup; } }
		public ICommand ChartPrimaryHorizontalAxisCommandGroup { get { return chartPrimaryHorizontalAxisCommandGroup; } }
		public ICommand ChartHidePrimaryHorizontalAxis { get { return chartHidePrimaryHorizontalAxis; } }
		public ICommand ChartPrimaryHorizontalAxisLeftToRight { get { return chartPrimaryHorizontalAxisLeftToRight; } }
		public ICommand ChartPrimaryHorizontalAxisRightToLeft { get { return chartPrimaryHorizontalAxisRightToLeft; } }
		public ICommand ChartPrimaryHorizontalAxisHideLabels { get { return chartPrimaryHorizontalAxisHideLabels; } }
		public ICommand ChartPrimaryHorizontalAxisDefault { get { return chartPrimaryHorizontalAxisDefault; } }
		public ICommand ChartPrimaryHorizontalAxisScaleLogarithm { get { return chartPrimaryHorizontalAxisScaleLogarithm; } }
		public ICommand ChartPrimaryHorizontalAxisScaleThousands { get { return chartPrimaryHorizontalAxisScaleThousands; } }
		public ICommand ChartPrimaryHorizontalAxisScaleMillions { get { return chartPrimaryHorizontalAxisScaleMillions; } }
		public ICommand ChartPrimaryHorizontalAxisScaleBillions { get { return chartPrimaryHorizontalAxisScaleBillions; } }
		public ICommand ChartPrimaryVerticalAxisCommandGroup { get { return chartPrimaryVerticalAxisCommandGroup; } }
		public ICommand ChartHidePrimaryVerticalAxis { get { return chartHidePrimaryVerticalAxis; } }
		public ICommand ChartPrimaryVerticalAxisLeftToRight { get { return chartPrimaryVerticalAxisLeftToRight; } }
		public ICommand ChartPrimaryVerticalAxisRightToLeft { get { return chartPrimaryVerticalAxisRightToLeft; } }
		public ICommand ChartPrimaryVerticalAxisHideLabels { get { return chartPrimaryVerticalAxisHideLabels; } }
		public ICommand ChartPrimaryVerticalAxisDefault { get { return chartPrimaryVerticalAxisDefault; } }
		public ICommand ChartPrimaryVerticalAxisScaleLogarithm { get { return chartPrimaryVerticalAxisScaleLogarithm; } }
		public ICommand ChartPrimaryVerticalAxisScaleThousands { get { return chartPrimaryVerticalAxisScaleThousands; } }
		public ICommand ChartPrimaryVerticalAxisScaleMillions { get { return chartPrimaryVerticalAxisScaleMillions; } }
		public ICommand ChartPrimaryVerticalAxisScaleBillions { get { return chartPrimaryVerticalAxisScaleBillions; } }
		/// <summary>
		/// The gridlines group nests horizontal and vertical subgroups, each followed by none,
		/// major, minor and major-and-minor.
		/// </summary>
		public ICommand ChartGridlinesCommandGroup { get { return chartGridlinesCommandGroup; } }
		public ICommand ChartPrimaryHorizontalGridlinesCommandGroup { get { return chartPrimaryHorizontalGridlinesCommandGroup; } }
		public ICommand ChartPrimaryHorizontalGridlinesNone { get { return chartPrimaryHorizontalGridlinesNone; } }
		public ICommand ChartPrimaryHorizontalGridlinesMajor { get { return chartPrimaryHorizontalGridlinesMajor; } }
		public ICommand ChartPrimaryHorizontalGridlinesMinor { get { return chartPrimaryHorizontalGridlinesMinor; } }
		public ICommand ChartPrimaryHorizontalGridlinesMajorAndMinor { get { return chartPrimaryHorizontalGridlinesMajorAndMinor; } }
		public ICommand ChartPrimaryVerticalGridlinesCommandGroup { get { return chartPrimaryVerticalGridlinesCommandGroup; } }
		public ICommand ChartPrimaryVerticalGridlinesNone { get { return chartPrimaryVerticalGridlinesNone; } }
		public ICommand ChartPrimaryVerticalGridlinesMajor { get { return chartPrimaryVerticalGridlinesMajor; } }
		public ICommand ChartPrimaryVerticalGridlinesMinor { get { return chartPrimaryVerticalGridlinesMinor; } }
		public ICommand ChartPrimaryVerticalGridlinesMajorAndMinor { get { return chartPrimaryVerticalGridlinesMajorAndMinor; } }
		/// <summary>
		/// The chart lines group closes the list with none, drop lines and high-low lines.
		/// </summary>
		public ICommand ChartLinesCommandGroup { get { return chartLinesCommandGroup; } }
		public ICommand ChartLinesNone { get { return chartLinesNone; } }
		public ICommand ChartShowDropLines { get { return chartShowDropLines; } }
		public ICommand ChartShowHighLowLines { get { return chartShowHighLowLines; } }
		#endregion Properties
	}
}
