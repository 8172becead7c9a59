/*
 * Declares a single enum whose constants are style keys, ordered from the broadest ribbon level to
 * the narrowest: categories, then pages, then groups, then single items, with one key for the
 * ribbon control last. Each name is a level prefix, then a page segment, then a group segment,
 * then an item segment, joined by underscores. So the full name alone shows where a key sits. No
 * constant has an explicit value, so each one's number is its position in the list, counting from
 * zero. The enum holds no link between keys; any nesting exists only in the names and their order.
 */
namespace DevExpress.Garsator.Spreadsheet.Themes {
	/// <summary>
	/// The underlying type is int, and the values run from 0 to 656 with no gaps, 657 constants in
	/// all. Because the numbering is implicit, inserting or removing a key shifts every later value
	/// by one. Code that stores these numbers or compares them as ints depends on the order staying
	/// fixed. The values are consecutive rather than powers of two, so combining them with bitwise
	/// OR gives no meaningful key.
	/// </summary>
	public enum BarItemStyleKeys {
		/// <summary>
		/// The six category keys take values 0 through 5. Since RibbonCategory_Default is first, it
		/// is what an unassigned field of this type or default(BarItemStyleKeys) holds. Moving
		/// another key ahead of it would silently change that default without any compiler error.
		/// </summary>
		RibbonCategory_Default,
		RibbonCategory_ChartTools,
		RibbonCategory_PictureTools,
		RibbonCategory_DrawingTools,
		RibbonCategory_TableTools,
		RibbonCategory_PivotTableTools,
		/// <summary>
		/// The sixteen page keys take values 6 through 21. The first eight have a plain page name.
		/// The last eight start with a category segment from the lines above, followed by a tab
		/// segment; for example, RibbonPage_ChartToolsDesign is 14. The group and item keys below
		/// list their pages in the same sequence as these sixteen.
		/// </summary>
		RibbonPage_File,
		RibbonPage_Home,
		RibbonPage_Insert,
		RibbonPage_PageLayout,
		RibbonPage_Formulas,
		RibbonPage_Data,
		RibbonPage_Review,
		RibbonPage_View,
		RibbonPage_ChartToolsDesign,
		RibbonPage_ChartToolsLayout,
		RibbonPage_ChartToolsFormat,
		RibbonPage_PictureToolsFormat,
		RibbonPage_DrawingToolsFormat,
		RibbonPage_TableToolsDesign,
		RibbonPage_PivotTableToolsAnalyze,
		RibbonPage_PivotTableToolsDesign,
		/// <summary>
		/// The group keys take values 22 through 75, 54 constants. RibbonGroup_File_Common is 22
		/// because six category keys and sixteen page keys come before it. Groups with the same
		/// last segment on different pages are distinct constants. For example, the four Arrange
		/// groups are PageLayout at 39 and ChartToolsFormat, PictureToolsFormat and
		/// DrawingToolsFormat at 60, 61 and 62.
		/// </summary>
		RibbonGroup_File_Common,
		RibbonGroup_File_Info,
		RibbonGroup_Home_Clipboard,
		RibbonGroup_Home_Font,
		RibbonGroup_Home_Alignment,
		RibbonGroup_Home_Number,
		RibbonGroup_Home_Styles,
		RibbonGroup_Home_Cells,
		RibbonGroup_Home_Editing,
		RibbonGroup_Insert_Tables,
		RibbonGroup_Insert_Illustrations,
		RibbonGroup_Insert_Charts,
		RibbonGroup_Insert_Links,
		RibbonGroup_Insert_Symbols,
		RibbonGroup_PageLayout_PageSetup,
		RibbonGroup_PageLayout_Show,
		RibbonGroup_PageLayout_Print,
		RibbonGroup_PageLayout_Arrange,
		RibbonGroup_Formulas_FunctionLibrary,
		RibbonGroup_Formulas_DefinedNames,
		RibbonGroup_Formulas_FormulaAuditing,
		RibbonGroup_Formulas_Calculation,
		RibbonGroup_Data_SortFilter,
		RibbonGroup_Data_DataTools,
		RibbonGroup_Data_Outline,
		RibbonGroup_Review_Comments,
		RibbonGroup_Review_Changes,
		RibbonGroup_View_Show,
		RibbonGroup_View_Zoom,
		RibbonGroup_View_Window,
		RibbonGroup_ChartToolsDesign_Type,
		RibbonGroup_ChartToolsDesign_Data,
		RibbonGroup_ChartToolsDesign_ChartsLayouts,
		RibbonGroup_ChartToolsDesign_ChartsStyles,
		RibbonGroup_ChartToolsDesign_Location,
		RibbonGroup_ChartToolsLayout_Labels,
		RibbonGroup_ChartToolsLayout_Axes,
		RibbonGroup_ChartToolsLayout_Analysis,
		RibbonGroup_ChartToolsFormat_Arrange,
		RibbonGroup_PictureToolsFormat_Arrange,
		RibbonGroup_DrawingToolsFormat_Arrange,
		RibbonGroup_TableToolsDesign_Tools,
		RibbonGroup_TableToolsDesign_TableStyleOptions,
		RibbonGroup_TableToolsDesign_TableStyles,
		RibbonGroup_PivotTableToolsAnalyze_PivotTable,
		RibbonGroup_PivotTableToolsAnalyze_ActiveField,
		RibbonGroup_PivotTableToolsAnalyze_Group,
		RibbonGroup_PivotTableToolsAnalyze_Data,
		RibbonGroup_PivotTableToolsAnalyze_Actions,
		RibbonGroup_PivotTableToolsAnalyze_Calculations,
		RibbonGroup_PivotTableToolsAnalyze_Show,
		RibbonGroup_PivotTableToolsDesign_Layout,
		RibbonGroup_PivotTableToolsDesign_PivotTableStyleOptions,
		RibbonGroup_PivotTableToolsDesign_PivotTableStyles,
		/// <summary>
		/// The item keys fill values 76 through 655, 580 constants. RibbonItem_File_Common_New is
		/// 76, which is 6 plus 16 plus 54. Within a page, the item blocks do not always follow the
		/// order of that page's group keys. On Insert, the items run Tables, Charts, Illustrations,
		/// Links, Symbols, while the groups run Tables, Illustrations, Charts, Links, Symbols. So
		/// no item number can be derived from its group's number.
		/// </summary>
		RibbonItem_File_Common_New,
		RibbonItem_File_Common_Open,
		RibbonItem_File_Common_Save,
		RibbonItem_File_Common_SaveAs,
		RibbonItem_File_Common_QuickPrint,
		RibbonItem_File_Common_Print,
		RibbonItem_File_Common_PrintPreview,
		RibbonItem_File_Common_Undo,
		RibbonItem_File_Common_Redo,
		RibbonItem_File_Info_EncryptWithPassword,
		RibbonItem_File_Info_DocumentProperties,
		/// <summary>
		/// The Home page items start here at 87 with the Clipboard entries and run through
		/// RibbonItem_Home_Editing_DataValidation at 296. That makes Home the largest block before
		/// the chart tools.
		/// </summary>
		RibbonItem_Home_Clipboard_Paste,
		RibbonItem_Home_Clipboard_Cut,
		RibbonItem_Home_Clipboard_Copy,
		RibbonItem_Home_Clipboard_PasteSpecial,
		/// <summary>
		/// Several Font keys end in LayoutGroup, and each sits directly before the keys whose names
		/// share its segment prefix. For example, FontLayoutGroup at 91 comes just before FontName
		/// at 92 and FontSize at 93. The enum stores no tie between them; the pairing comes from
		/// position and name only.
		/// </summary>
		RibbonItem_Home_Font_FontLayoutGroup,
		RibbonItem_Home_Font_FontName,
		RibbonItem_Home_Font_FontSize,
		RibbonItem_Home_Font_GrowFont,
		RibbonItem_Home_Font_ShrinkFont,
		RibbonItem_Home_Font_FontShapeLayoutGroup,
		RibbonItem_Home_Font_Bold,
		RibbonItem_Home_Font_Italic,
		RibbonItem_Home_Font_Underline,
		RibbonItem_Home_Font_Strikethrough,
		RibbonItem_Home_Font_FontColorLayoutGroup,
		RibbonItem_Home_Font_FontColor,
		RibbonItem_Home_Font_FillColor,
		RibbonItem_Home_Font_FontBorderLayoutGroup,
		/// <summary>
		/// BordersCommandGroup is 105. The fifteen border keys after it, 106 through 120, share the
		/// Home_Font segments. The two ChangeBorderLine keys close that run at 119 and 120, before
		/// the Alignment keys begin.
		/// </summary>
		RibbonItem_Home_Font_BordersCommandGroup,
		RibbonItem_Home_Font_BottomBorder,
		RibbonItem_Home_Font_TopBorder,
		RibbonItem_Home_Font_LeftBorder,
		RibbonItem_Home_Font_RightBorder,
		RibbonItem_Home_Font_NoBorder,
		RibbonItem_Home_Font_AllBorders,
		RibbonItem_Home_Font_OutsideBorders,
		RibbonItem_Home_Font_ThickBoxBorder,
		RibbonItem_Home_Font_BottomDoubleBorder,
		RibbonItem_Home_Font_ThickBottomBorder,
		RibbonItem_Home_Font_TopandBottomBorder,
		RibbonItem_Home_Font_TopandThickBottomBorder,
		RibbonItem_Home_Font_TopandDoubleBottomBorder,
		RibbonItem_Home_Font_ChangeBorderLineColor,
		RibbonItem_Home_Font_ChangeBorderLineStyle,
		/// <summary>
		/// The Alignment keys run from 121 to 137. The vertical, horizontal and indent sets each
		/// open with a LayoutGroup key. MergeCellsCommandGroup at 133 precedes the four merge keys,
		/// 134 to 137.
		/// </summary>
		RibbonItem_Home_Alignment_VerticalAlignmentLayoutGroup,
		RibbonItem_Home_Alignment_TopAlign,
		RibbonItem_Home_Alignment_MiddleAlign,
		RibbonItem_Home_Alignment_BottomAlign,
		RibbonItem_Home_Alignment_HorizontalAlignmentLayoutGroup,
		RibbonItem_Home_Alignment_AlignTextLeft,
		RibbonItem_Home_Alignment_Center,
		RibbonItem_Home_Alignment_AlignTextRight,
		RibbonItem_Home_Alignment_IndentLayoutGroup,
		RibbonItem_Home_Alignment_DecreaseIndent,
		RibbonItem_Home_Alignment_IncreaseIndent,
		RibbonItem_Home_Alignment_WrapText,
		RibbonItem_Home_Alignment_MergeCellsCommandGroup,
		RibbonItem_Home_Alignment_MergeCenter,
		RibbonItem_Home_Alignment_MergeAcross,
		RibbonItem_Home_Alignment_MergeCells,
		RibbonItem_Home_Alignment_UnmergeCells,
		/// <summary>
		/// The Number keys run from 138 to 152. AccountingNumberFormatCommandGroup at 141 is
		/// followed by six keys, 142 through 147, and then PercentStyle and CommaStyle at 148 and
		/// 149. Those two carry no CommandGroup name of their own.
		/// </summary>
		RibbonItem_Home_Number_SelectNumberFormatLayoutGroup,
		RibbonItem_Home_Number_SelectNumberFormat,
		RibbonItem_Home_Number_FormatNumbersLayoutGroup,
		RibbonItem_Home_Number_AccountingNumberFormatCommandGroup,
		RibbonItem_Home_Number_Default,
		RibbonItem_Home_Number_EnglishUS,
		RibbonItem_Home_Number_EnglishUK,
		RibbonItem_Home_Number_Euro,
		RibbonItem_Home_Number_ChinesePRC,
		RibbonItem_Home_Number_FrenchSwitzerland,
		RibbonItem_Home_Number_PercentStyle,
		RibbonItem_Home_Number_CommaStyle,
		RibbonItem_Home_Number_FormatNumberDecimalsLayoutGroup,
		RibbonItem_Home_Number_IncreaseDecimal,
		RibbonItem_Home_Number_DecreaseDecimal,
		/// <summary>
		/// The Styles keys run from 153 to 231. ConditionalFormattingCommandGroup at 153 is
		/// followed at once by HighlightCellsRulesCommandGroup at 154, so several CommandGroup keys
		/// nest. Because the enum is flat, this nesting is visible only in the order of the list,
		/// not in the values.
		/// </summary>
		RibbonItem_Home_Styles_ConditionalFormattingCommandGroup,
		RibbonItem_Home_Styles_HighlightCellsRulesCommandGroup,
		RibbonItem_Home_Styles_GreaterThan,
		RibbonItem_Home_Styles_LessThan,
		RibbonItem_Home_Styles_Between,
		RibbonItem_Home_Styles_EqualTo,
		RibbonItem_Home_Styles_TextThatContains,
		RibbonItem_Home_Styles_DateOccurring,
		RibbonItem_Home_Styles_DuplicateValues,
		RibbonItem_Home_Styles_TopBottomRulesCommandGroup,
		RibbonItem_Home_Styles_Top10Items,
		RibbonItem_Home_Styles_Top10Percent,
		RibbonItem_Home_Styles_Bottom10Items,
		RibbonItem_Home_Styles_Bottom10Percent,
		RibbonItem_Home_Styles_AboveAverage,
		RibbonItem_Home_Styles_BelowAverage,
		/// <summary>
		/// DataBarsCommandGroup at 169 is followed directly by GradientFillCommandGroup at 170.
		/// SolidFillCommandGroup comes later, at 177. Each fill key has six colour keys after it.
		/// </summary>
		RibbonItem_Home_Styles_DataBarsCommandGroup,
		RibbonItem_Home_Styles_GradientFillCommandGroup,
		RibbonItem_Home_Styles_BlueDataBarGradient,
		RibbonItem_Home_Styles_GreenDataBarGradient,
		RibbonItem_Home_Styles_RedDataBarGradient,
		RibbonItem_Home_Styles_OrangeDataBarGradient,
		RibbonItem_Home_Styles_LightBlueDataBarGradient,
		RibbonItem_Home_Styles_PurpleDataBarGradient,
		RibbonItem_Home_Styles_SolidFillCommandGroup,
		RibbonItem_Home_Styles_BlueDataBarSolid,
		RibbonItem_Home_Styles_GreenDataBarSolid,
		RibbonItem_Home_Styles_RedDataBarSolid,
		RibbonItem_Home_Styles_OrangeDataBarSolid,
		RibbonItem_Home_Styles_LightBlueDataBarSolid,
		RibbonItem_Home_Styles_PurpleDataBarSolid,
		RibbonItem_Home_Styles_ColorScalesCommandGroup,
		RibbonItem_Home_Styles_GreenYellowRedColorScale,
		RibbonItem_Home_Styles_RedYellowGreenColorScale,
		RibbonItem_Home_Styles_GreenWhiteRedColorScale,
		RibbonItem_Home_Styles_RedWhiteGreenColorScale,
		RibbonItem_Home_Styles_BlueWhiteRedColorScale,
		RibbonItem_Home_Styles_RedWhiteBlueColorScale,
		RibbonItem_Home_Styles_WhiteRedColorScale,
		RibbonItem_Home_Styles_RedWhiteColorScale,
		RibbonItem_Home_Styles_GreenWhiteColorScale,
		RibbonItem_Home_Styles_WhiteGreenColorScale,
		RibbonItem_Home_Styles_GreenYellowColorScale,
		RibbonItem_Home_Styles_YellowGreenColorScale,
		/// <summary>
		/// IconSetsCommandGroup is 197. Directional at 198, Shapes at 206, Indicators at 212 and
		/// Ratings at 216 each open a run of entries. Names such as
		/// RibbonItem_Home_Styles_3ArrowsColored have a final segment that begins with a digit.
		/// This is legal only because the whole identifier begins with the RibbonItem_ prefix.
		/// </summary>
		RibbonItem_Home_Styles_IconSetsCommandGroup,
		RibbonItem_Home_Styles_DirectionalCommandGroup,
		RibbonItem_Home_Styles_3ArrowsColored,
		RibbonItem_Home_Styles_3ArrowsGray,
		RibbonItem_Home_Styles_4ArrowsColored,
		RibbonItem_Home_Styles_4ArrowsGray,
		RibbonItem_Home_Styles_5ArrowsColored,
		RibbonItem_Home_Styles_5ArrowsGray,
		RibbonItem_Home_Styles_3Triangles,
		RibbonItem_Home_Styles_ShapesCommandGroup,
		RibbonItem_Home_Styles_3TrafficLightsUnrimmed,
		RibbonItem_Home_Styles_3TrafficLightsRimmed,
		RibbonItem_Home_Styles_4TrafficLights,
		RibbonItem_Home_Styles_3Signs,
		RibbonItem_Home_Styles_RedToBlack,
		RibbonItem_Home_Styles_IndicatorsCommandGroup,
		RibbonItem_Home_Styles_3SymbolsCircled,
		RibbonItem_Home_Styles_3SymbolsUncircled,
		RibbonItem_Home_Styles_3Flags,
		RibbonItem_Home_Styles_RatingsCommandGroup,
		RibbonItem_Home_Styles_3Stars,
		RibbonItem_Home_Styles_4Ratings,
		RibbonItem_Home_Styles_5Ratings,
		RibbonItem_Home_Styles_5Quarters,
		RibbonItem_Home_Styles_5Boxes,
		RibbonItem_Home_Styles_NewRule,
		RibbonItem_Home_Styles_ClearRulesCommandGroup,
		RibbonItem_Home_Styles_ClearRulesfromEntireSheet,
		RibbonItem_Home_Styles_ClearRulesfromSelectedCells,
		RibbonItem_Home_Styles_ManageRules,
		/// <summary>
		/// FormatAsTable at 227 and FormatAsTableGallery at 228 are separate keys. So are
		/// CellStyles, CellStylesGallery and CellStylesDropDownGallery at 229, 230 and 231. The
		/// Gallery and DropDownGallery variants never share a value with their base key.
		/// </summary>
		RibbonItem_Home_Styles_FormatAsTable,
		RibbonItem_Home_Styles_FormatAsTableGallery,
		RibbonItem_Home_Styles_CellStyles,
		RibbonItem_Home_Styles_CellStylesGallery,
		RibbonItem_Home_Styles_CellStylesDropDownGallery,
		/// <summary>
		/// The Cells keys run from 232 to 264. The CommandGroup keys for Insert, Delete, Format and
		/// HideUnhide sit at 232, 240, 246 and 252. RenameSheet through FormatCells follow the hide
		/// and unhide keys without a CommandGroup key of their own.
		/// </summary>
		RibbonItem_Home_Cells_InsertCommandGroup,
		RibbonItem_Home_Cells_InsertSheetRows,
		RibbonItem_Home_Cells_InsertSheetColumns,
		RibbonItem_Home_Cells_InsertTableRowsAbove,
		RibbonItem_Home_Cells_InsertTableRowBelow,
		RibbonItem_Home_Cells_InsertTableColumnsToTheLeft,
		RibbonItem_Home_Cells_InsertTableColumnToTheRight,
		RibbonItem_Home_Cells_InsertSheet,
		RibbonItem_Home_Cells_DeleteCommandGroup,
		RibbonItem_Home_Cells_DeleteSheetRows,
		RibbonItem_Home_Cells_DeleteSheetColumns,
		RibbonItem_Home_Cells_DeleteTableRows,
		RibbonItem_Home_Cells_DeleteTableColumns,
		RibbonItem_Home_Cells_DeleteSheet,
		RibbonItem_Home_Cells_FormatCommandGroup,
		RibbonItem_Home_Cells_RowHeight,
		RibbonItem_Home_Cells_AutoFitRowHeight,
		RibbonItem_Home_Cells_ColumnWidth,
		RibbonItem_Home_Cells_AutoFitColumnWidth,
		RibbonItem_Home_Cells_DefaultWidth,
		RibbonItem_Home_Cells_HideUnhideCommandGroup,
		RibbonItem_Home_Cells_HideRows,
		RibbonItem_Home_Cells_HideColumns,
		RibbonItem_Home_Cells_HideSheet,
		RibbonItem_Home_Cells_UnhideRows,
		RibbonItem_Home_Cells_UnhideColumns,
		RibbonItem_Home_Cells_UnhideSheet,
		RibbonItem_Home_Cells_RenameSheet,
		RibbonItem_Home_Cells_MoveorCopySheet,
		RibbonItem_Home_Cells_TabColor,
		RibbonItem_Home_Cells_ProtectSheet,
		RibbonItem_Home_Cells_LockCell,
		RibbonItem_Home_Cells_FormatCells,
		/// <summary>
		/// The Editing keys run from 265 to 296. RibbonItem_Home_Editing_DataValidation at 296 and
		/// RibbonItem_Data_DataTools_DataValidation at 454 share a last segment but are different
		/// constants. Any lookup must go by the full name or the value.
		/// </summary>
		RibbonItem_Home_Editing_AutoSumCommandGroup,
		RibbonItem_Home_Editing_Sum,
		RibbonItem_Home_Editing_Average,
		RibbonItem_Home_Editing_CountNumbers,
		RibbonItem_Home_Editing_Max,
		RibbonItem_Home_Editing_Min,
		RibbonItem_Home_Editing_FillCommandGroup,
		RibbonItem_Home_Editing_FillDown,
		RibbonItem_Home_Editing_FillRight,
		RibbonItem_Home_Editing_FillUp,
		RibbonItem_Home_Editing_FillLeft,
		RibbonItem_Home_Editing_ClearCommandGroup,
		RibbonItem_Home_Editing_ClearAll,
		RibbonItem_Home_Editing_ClearFormats,
		RibbonItem_Home_Editing_ClearContents,
		RibbonItem_Home_Editing_ClearComments,
		RibbonItem_Home_Editing_ClearHyperlinks,
		RibbonItem_Home_Editing_RemoveHyperlinks,
		RibbonItem_Home_Editing_SortFilterCommandGroup,
		RibbonItem_Home_Editing_SortAtoZ,
		RibbonItem_Home_Editing_SortZtoA,
		RibbonItem_Home_Editing_Filter,
		RibbonItem_Home_Editing_Clear,
		RibbonItem_Home_Editing_Reapply,
		RibbonItem_Home_Editing_FindSelectCommandGroup,
		RibbonItem_Home_Editing_Find,
		RibbonItem_Home_Editing_Replace,
		RibbonItem_Home_Editing_Formulas,
		RibbonItem_Home_Editing_Comments,
		RibbonItem_Home_Editing_ConditionalFormatting,
		RibbonItem_Home_Editing_Constants,
		RibbonItem_Home_Editing_DataValidation,
		/// <summary>
		/// The Insert items start at 297 with the two Tables keys, before the Charts block.
		/// </summary>
		RibbonItem_Insert_Tables_PivotTable,
		RibbonItem_Insert_Tables_Table,
		/// <summary>
		/// The Charts keys run from 299 to 400 and repeat a four-level naming pattern:
		/// CommandGroup, then Gallery, then GalleryGroup, then entries. For columns this gives
		/// ColumnCommandGroup at 299, ColumnGallery at 300, 2DColumnGalleryGroup at 301 and three
		/// entries at 302 to 304.
		/// </summary>
		RibbonItem_Insert_Charts_ColumnCommandGroup,
		RibbonItem_Insert_Charts_ColumnGallery,
		RibbonItem_Insert_Charts_2DColumnGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredColumn,
		RibbonItem_Insert_Charts_StackedColumn,
		RibbonItem_Insert_Charts_100StackedColumn,
		RibbonItem_Insert_Charts_3DColumnGalleryGroup,
		RibbonItem_Insert_Charts_3DClusteredColumn,
		RibbonItem_Insert_Charts_StackedColumnin3D,
		RibbonItem_Insert_Charts_100StackedColumnin3D,
		RibbonItem_Insert_Charts_3DColumn,
		RibbonItem_Insert_Charts_ColumnCylinderGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredCylinder,
		RibbonItem_Insert_Charts_StackedCylinder,
		RibbonItem_Insert_Charts_100StackedCylinder,
		RibbonItem_Insert_Charts_3DCylinder,
		RibbonItem_Insert_Charts_ColumnConeGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredCone,
		RibbonItem_Insert_Charts_StackedCone,
		RibbonItem_Insert_Charts_100StackedCone,
		RibbonItem_Insert_Charts_3DCone,
		RibbonItem_Insert_Charts_ColumnPyramidGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredPyramid,
		RibbonItem_Insert_Charts_StackedPyramid,
		RibbonItem_Insert_Charts_100StackedPyramid,
		RibbonItem_Insert_Charts_3DPyramid,
		/// <summary>
		/// The Line set starts at 325, with two GalleryGroup keys inside LineGallery: 2D at 327 and
		/// 3D at 334.
		/// </summary>
		RibbonItem_Insert_Charts_LineCommandGroup,
		RibbonItem_Insert_Charts_LineGallery,
		RibbonItem_Insert_Charts_2DLineGalleryGroup,
		RibbonItem_Insert_Charts_Line,
		RibbonItem_Insert_Charts_StackedLine,
		RibbonItem_Insert_Charts_100Stackedline,
		RibbonItem_Insert_Charts_LinewithMarkers,
		RibbonItem_Insert_Charts_StackedLinewithMarkers,
		RibbonItem_Insert_Charts_100StackedLinewithMarkers,
		RibbonItem_Insert_Charts_3DLineGalleryGroup,
		RibbonItem_Insert_Charts_3DLine,
		/// <summary>
		/// The Pie set starts at 336. Its third GalleryGroup, DoughnutGalleryGroup at 344, sits
		/// under PieGallery by position only.
		/// </summary>
		RibbonItem_Insert_Charts_PieCommandGroup,
		RibbonItem_Insert_Charts_PieGallery,
		RibbonItem_Insert_Charts_2DPieGalleryGroup,
		RibbonItem_Insert_Charts_Pie,
		RibbonItem_Insert_Charts_ExplodedPie,
		RibbonItem_Insert_Charts_3DPieGalleryGroup,
		RibbonItem_Insert_Charts_Piein3D,
		RibbonItem_Insert_Charts_Explodedpiein3D,
		RibbonItem_Insert_Charts_DoughnutGalleryGroup,
		RibbonItem_Insert_Charts_Doughnut,
		RibbonItem_Insert_Charts_ExplodedDoughnut,
		/// <summary>
		/// The Bar set starts at 347 and has five GalleryGroup keys: 2D, 3D, Cylinder, Cone and
		/// Pyramid. Each is followed by three entries.
		/// </summary>
		RibbonItem_Insert_Charts_BarCommandGroup,
		RibbonItem_Insert_Charts_BarGallery,
		RibbonItem_Insert_Charts_2DBarGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredBar,
		RibbonItem_Insert_Charts_StackedBar,
		RibbonItem_Insert_Charts_100StackedBar,
		RibbonItem_Insert_Charts_3DBarGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredBarin3D,
		RibbonItem_Insert_Charts_StackedBarin3D,
		RibbonItem_Insert_Charts_100StackedBarin3D,
		RibbonItem_Insert_Charts_BarCylinderGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredHorizontalCylinder,
		RibbonItem_Insert_Charts_StackedHorizontalCylinder,
		RibbonItem_Insert_Charts_100StackedHorizontalCylinder,
		RibbonItem_Insert_Charts_BarConeGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredHorizontalCone,
		RibbonItem_Insert_Charts_StackedHorizontalCone,
		RibbonItem_Insert_Charts_100StackedHorizontalCone,
		RibbonItem_Insert_Charts_BarPyramidGalleryGroup,
		RibbonItem_Insert_Charts_ClusteredHorizontalPyramid,
		RibbonItem_Insert_Charts_StackedHorizontalPyramid,
		RibbonItem_Insert_Charts_100StackedHorizontalPyramid,
		/// <summary>
		/// The Area set spans 369 to 378. Its 3D GalleryGroup at 375 precedes three entries.
		/// </summary>
		RibbonItem_Insert_Charts_AreaCommandGroup,
		RibbonItem_Insert_Charts_AreaGallery,
		RibbonItem_Insert_Charts_2DAreaGalleryGroup,
		RibbonItem_Insert_Charts_Area,
		RibbonItem_Insert_Charts_StackedArea,
		RibbonItem_Insert_Charts_100StackedArea,
		RibbonItem_Insert_Charts_3DAreaGalleryGroup,
		RibbonItem_Insert_Charts_3DArea,
		RibbonItem_Insert_Charts_StackedAreain3D,
		RibbonItem_Insert_Charts_100StackedAreain3D,
		/// <summary>
		/// The Scatter set starts at 379. BubbleGalleryGroup at 387 follows the five scatter
		/// entries under the same ScatterGallery key at 380.
		/// </summary>
		RibbonItem_Insert_Charts_ScatterCommandGroup,
		RibbonItem_Insert_Charts_ScatterGallery,
		RibbonItem_Insert_Charts_ScatterGalleryGroup,
		RibbonItem_Insert_Charts_ScatterwithonlyMarkers,
		RibbonItem_Insert_Charts_ScatterwithSmoothLinesandMarkers,
		RibbonItem_Insert_Charts_ScatterwithSmoothLines,
		RibbonItem_Insert_Charts_ScatterwithStraightLinesandMarkers,
		RibbonItem_Insert_Charts_ScatterwithStraightLines,
		RibbonItem_Insert_Charts_BubbleGalleryGroup,
		RibbonItem_Insert_Charts_Bubble,
		RibbonItem_Insert_Charts_Bubblewitha3Deffect,
		/// <summary>
		/// OtherChartsCommandGroup at 390 and OtherChartsGallery at 391 hold two GalleryGroup keys:
		/// Stock at 392 and Radar at 397. FilledRadar at 400 is the last Charts key.
		/// </summary>
		RibbonItem_Insert_Charts_OtherChartsCommandGroup,
		RibbonItem_Insert_Charts_OtherChartsGallery,
		RibbonItem_Insert_Charts_StockGalleryGroup,
		RibbonItem_Insert_Charts_HighLowClose,
		RibbonItem_Insert_Charts_OpenHighLowClose,
		RibbonItem_Insert_Charts_VolumeHighLowClose,
		RibbonItem_Insert_Charts_VolumeOpenHighLowClose,
		RibbonItem_Insert_Charts_RadarGalleryGroup,
		RibbonItem_Insert_Charts_Radar,
		RibbonItem_Insert_Charts_RadarwithMarkers,
		RibbonItem_Insert_Charts_FilledRadar,
		/// <summary>
		/// The Illustrations, Links and Symbols groups each get one key, 401, 402 and 403. They
		/// come after the Charts block even though their group keys sit elsewhere in the group
		/// list.
		/// </summary>
		RibbonItem_Insert_Illustrations_Picture,
		RibbonItem_Insert_Links_Hyperlink,
		RibbonItem_Insert_Symbols_Symbol,
		/// <summary>
		/// The PageLayout keys run from 404 to 429. CommandGroup keys for margins, orientation,
		/// size and print area sit at 404, 409, 412 and 415.
		/// </summary>
		RibbonItem_PageLayout_PageSetup_MarginsCommandGroup,
		RibbonItem_PageLayout_PageSetup_NormalMargins,
		RibbonItem_PageLayout_PageSetup_WideMargins,
		RibbonItem_PageLayout_PageSetup_NarrowMargins,
		RibbonItem_PageLayout_PageSetup_CustomMargins,
		RibbonItem_PageLayout_PageSetup_OrientationCommandGroup,
		RibbonItem_PageLayout_PageSetup_Portrait,
		RibbonItem_PageLayout_PageSetup_Landscape,
		RibbonItem_PageLayout_PageSetup_SizeCommandGroup,
		RibbonItem_PageLayout_PageSetup_SizeList,
		RibbonItem_PageLayout_PageSetup_MorePaperSizes,
		RibbonItem_PageLayout_PageSetup_PrintAreaCommandGroup,
		RibbonItem_PageLayout_PageSetup_SetPrintArea,
		RibbonItem_PageLayout_PageSetup_ClearPrintArea,
		RibbonItem_PageLayout_PageSetup_AddToPrintArea,
		RibbonItem_PageLayout_PageSetup_PrintTitles,
		/// <summary>
		/// Show_Gridlines at 420 and Print_Gridlines at 422 differ only in the group segment. The
		/// same is true of the two Headings keys at 421 and 423.
		/// </summary>
		RibbonItem_PageLayout_Show_Gridlines,
		RibbonItem_PageLayout_Show_Headings,
		RibbonItem_PageLayout_Print_Gridlines,
		RibbonItem_PageLayout_Print_Headings,
		RibbonItem_PageLayout_Arrange_BringForwardCommandGroup,
		RibbonItem_PageLayout_Arrange_BringForward,
		RibbonItem_PageLayout_Arrange_BringtoFront,
		RibbonItem_PageLayout_Arrange_SendBackwardCommandGroup,
		RibbonItem_PageLayout_Arrange_SendBackward,
		RibbonItem_PageLayout_Arrange_SendtoBack,
		/// <summary>
		/// The Formulas keys run from 430 to 452.
		/// RibbonItem_Formulas_FunctionLibrary_AutoSumCommandGroup at 430 is a different constant
		/// from RibbonItem_Home_Editing_AutoSumCommandGroup at 265, even though their final
		/// segments match.
		/// </summary>
		RibbonItem_Formulas_FunctionLibrary_AutoSumCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_FinancialCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_LogicalCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_TextCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_DateTimeCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_LookupReferenceCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_MathTrigCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_MoreCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_StatisticalCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_EngineeringCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_InformationCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_CompatibilityCommandGroup,
		RibbonItem_Formulas_FunctionLibrary_WebCommandGroup,
		RibbonItem_Formulas_DefinedNames_NameManager,
		RibbonItem_Formulas_DefinedNames_DefineName,
		RibbonItem_Formulas_DefinedNames_UseInFormulaCommandGroup,
		RibbonItem_Formulas_DefinedNames_CreatefromSelection,
		RibbonItem_Formulas_FormulaAuditing_ShowFormulas,
		/// <summary>
		/// CalculationOptionsCommandGroup at 448 comes before Automatic and Manual at 449 and 450.
		/// CalculateNow and CalculateSheet, at 451 and 452, follow without a CommandGroup key.
		/// </summary>
		RibbonItem_Formulas_Calculation_CalculationOptionsCommandGroup,
		RibbonItem_Formulas_Calculation_Automatic,
		RibbonItem_Formulas_Calculation_Manual,
		RibbonItem_Formulas_Calculation_CalculateNow,
		RibbonItem_Formulas_Calculation_CalculateSheet,
		/// <summary>
		/// The Data keys run from 453 to 465. The group and ungroup CommandGroup keys in Outline
		/// are at 457 and 460.
		/// </summary>
		RibbonItem_Data_DataTools_DataValidationCommandGroup,
		RibbonItem_Data_DataTools_DataValidation,
		RibbonItem_Data_DataTools_CircleInvalidData,
		RibbonItem_Data_DataTools_ClearValidationCircles,
		RibbonItem_Data_Outline_GroupCommandGroup,
		RibbonItem_Data_Outline_Group,
		RibbonItem_Data_Outline_AutoOutline,
		RibbonItem_Data_Outline_UngroupCommandGroup,
		RibbonItem_Data_Outline_Ungroup,
		RibbonItem_Data_Outline_ClearOutline,
		RibbonItem_Data_Outline_Subtotal,
		RibbonItem_Data_Outline_ShowDetail,
		RibbonItem_Data_Outline_HideDetail,
		/// <summary>
		/// The Review keys run from 466 to 473. Review_Comments_Delete at 468 is distinct from the
		/// Home Cells delete keys at 241 to 245.
		/// </summary>
		RibbonItem_Review_Comments_NewComment,
		RibbonItem_Review_Comments_EditComment,
		RibbonItem_Review_Comments_Delete,
		RibbonItem_Review_Comments_ShowHideComment,
		RibbonItem_Review_Changes_UnprotectSheet,
		RibbonItem_Review_Changes_ProtectWorkbook,
		RibbonItem_Review_Changes_UnprotectWorkbook,
		RibbonItem_Review_Changes_AllowUserstoEditRanges,
		/// <summary>
		/// The View keys run from 474 to 482. The final segment 100Percent at 477 begins with a
		/// digit, as in the chart and icon set names. FreezePanesCommandGroup is 478.
		/// </summary>
		RibbonItem_View_Zoom_Zoom,
		RibbonItem_View_Zoom_ZoomOut,
		RibbonItem_View_Zoom_ZoomIn,
		RibbonItem_View_Zoom_100Percent,
		RibbonItem_View_Window_FreezePanesCommandGroup,
		RibbonItem_View_Window_FreezePanes,
		RibbonItem_View_Window_UnfreezePanes,
		RibbonItem_View_Window_FreezeTopRow,
		RibbonItem_View_Window_FreezeFirstColumn,
		/// <summary>
		/// The ChartToolsDesign items run from 483 to 490. The layout and style entries each have a
		/// base key followed by a Gallery key: LayoutPreset and LayoutPresetGallery at 486 and 487.
		/// </summary>
		RibbonItem_ChartToolsDesign_Type_ChangeChartType,
		RibbonItem_ChartToolsDesign_Data_SwitchRowColumn,
		RibbonItem_ChartToolsDesign_Data_SelectData,
		RibbonItem_ChartToolsDesign_ChartLayouts_LayoutPreset,
		RibbonItem_ChartToolsDesign_ChartLayouts_LayoutPresetGallery,
		RibbonItem_ChartToolsDesign_ChartStyles_ChartStyles,
		RibbonItem_ChartToolsDesign_ChartStyles_ChartStylesGallery,
		RibbonItem_ChartToolsDesign_Location_MoveChart,
		/// <summary>
		/// The ChartToolsLayout Labels keys run from 491 to 533 and reuse the CommandGroup,
		/// Gallery, GalleryGroup and entries pattern. ChartTitleCommandGroup is 491, and its
		/// entries are at 494 to 496.
		/// </summary>
		RibbonItem_ChartToolsLayout_Labels_ChartTitleCommandGroup,
		RibbonItem_ChartToolsLayout_Labels_ChartTitleGallery,
		RibbonItem_ChartToolsLayout_Labels_ChartTitleGalleryGroup,
		RibbonItem_ChartToolsLayout_Labels_ChartTitleNone,
		RibbonItem_ChartToolsLayout_Labels_CenteredOverlayTitle,
		RibbonItem_ChartToolsLayout_Labels_AboveChart,
		RibbonItem_ChartToolsLayout_Labels_AxisTitlesCommandGroup,
		/// <summary>
		/// AxisTitlesCommandGroup at 497 holds two nested sets: horizontal at 498 and vertical at
		/// 503. Each has its own CommandGroup, Gallery and GalleryGroup keys.
		/// </summary>
		RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleCommandGroup,
		RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleGallery,
		RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleGalleryGroup,
		RibbonItem_ChartToolsLayout_Labels_HorizontalAxisTitleNone,
		RibbonItem_ChartToolsLayout_Labels_TitleBelowAxis,
		RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleCommandGroup,
		RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleGallery,
		RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleGalleryGroup,
		RibbonItem_ChartToolsLayout_Labels_VerticalAxisTitleNone,
		RibbonItem_ChartToolsLayout_Labels_RotatedTitle,
		RibbonItem_ChartToolsLayout_Labels_VerticalTitle,
		RibbonItem_ChartToolsLayout_Labels_HorizontalTitle,
		RibbonItem_ChartToolsLayout_Labels_LegendCommandGroup,
		RibbonItem_ChartToolsLayout_Labels_LegendGallery,
		RibbonItem_ChartToolsLayout_Labels_LegendGalleryGroup,
		RibbonItem_ChartToolsLayout_Labels_LegendNone,
		RibbonItem_ChartToolsLayout_Labels_ShowLegendatRight,
		RibbonItem_ChartToolsLayout_Labels_ShowLegendatTop,
		RibbonItem_ChartToolsLayout_Labels_ShowLegendatLeft,
		RibbonItem_ChartToolsLayout_Labels_ShowLegendatBottom,
		RibbonItem_ChartToolsLayout_Labels_OverlayLegendatRight,
		RibbonItem_ChartToolsLayout_Labels_OverlayLegendatLeft,
		RibbonItem_ChartToolsLayout_Labels_DataLabelsCommandGroup,
		RibbonItem_ChartToolsLayout_Labels_DataLabelsGallery,
		RibbonItem_ChartToolsLayout_Labels_DataLabelsGalleryGroup,
		RibbonItem_ChartToolsLayout_Labels_DataLabelsNone,
		/// <summary>
		/// Keys such as Labels_Show, Labels_Center, Labels_Left and Labels_Below are tied to data
		/// labels only by following DataLabelsGalleryGroup at 522. Labels_Center at 525 and
		/// Home_Alignment_Center at 127 are unrelated constants.
		/// </summary>
		RibbonItem_ChartToolsLayout_Labels_Show,
		RibbonItem_ChartToolsLayout_Labels_Center,
		RibbonItem_ChartToolsLayout_Labels_InsideEnd,
		RibbonItem_ChartToolsLayout_Labels_InsideBase,
		RibbonItem_ChartToolsLayout_Labels_OutsideEnd,
		RibbonItem_ChartToolsLayout_Labels_BestFit,
		RibbonItem_ChartToolsLayout_Labels_Left,
		RibbonItem_ChartToolsLayout_Labels_Right,
		RibbonItem_ChartToolsLayout_Labels_Above,
		RibbonItem_ChartToolsLayout_Labels_Below,
		/// <summary>
		/// The Axes keys run from 534 to 573. AxesCommandGroup at 534 holds horizontal and vertical
		/// sets of nine entries each. GridlinesCommandGroup at 559 follows with two sets of four
		/// entries.
		/// </summary>
		RibbonItem_ChartToolsLayout_Axes_AxesCommandGroup,
		RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisCommandGroup,
		RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisGallery,
		RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisGalleryGroup,
		RibbonItem_ChartToolsLayout_Axes_HorizontalAxisNone,
		RibbonItem_ChartToolsLayout_Axes_ShowLeftToRightHorizontalAxis,
		RibbonItem_ChartToolsLayout_Axes_ShowRightToLeftHorizontalAxis,
		RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxiswithoutLabeling,
		RibbonItem_ChartToolsLayout_Axes_ShowDefaultHorizontalAxis,
		RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinLogScale,
		RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinThousands,
		RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinMillions,
		RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinBillions,
		RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisCommandGroup,
		RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisGallery,
		RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisGalleryGroup,
		RibbonItem_ChartToolsLayout_Axes_VerticalAxisNone,
		RibbonItem_ChartToolsLayout_Axes_ShowLeftToRightVerticalAxis,
		RibbonItem_ChartToolsLayout_Axes_ShowRightToLeftVerticalAxis,
		RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxiswithoutLabeling,
		RibbonItem_ChartToolsLayout_Axes_ShowDefaultVerticalAxis,
		RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinLogScale,
		RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinThousands,
		RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinMillions,
		RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinBillions,
		RibbonItem_ChartToolsLayout_Axes_GridlinesCommandGroup,
		RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesCommandGroup,
		RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesGallery,
		RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesGalleryGroup,
		RibbonItem_ChartToolsLayout_Axes_HorizontalGridlinesNone,
		RibbonItem_ChartToolsLayout_Axes_HorizontalMajorGridlines,
		RibbonItem_ChartToolsLayout_Axes_HorizontalMinorGridlines,
		RibbonItem_ChartToolsLayout_Axes_HorizontalMajorMinorGridlines,
		RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesCommandGroup,
		RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesGallery,
		RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesGalleryGroup,
		RibbonItem_ChartToolsLayout_Axes_VerticalGridlinesNone,
		RibbonItem_ChartToolsLayout_Axes_VerticalMajorGridlines,
		RibbonItem_ChartToolsLayout_Axes_VerticalMinorGridlines,
		RibbonItem_ChartToolsLayout_Axes_VerticalMajorMinorGridlines,
		/// <summary>
		/// The Analysis keys run from 574 to 593, in three sets: Lines at 574, UpDownBars at 582
		/// and ErrorBars at 587. Each opens with a CommandGroup key followed by a Gallery and a
		/// GalleryGroup.
		/// </summary>
		RibbonItem_ChartToolsLayout_Analysis_LinesCommandGroup,
		RibbonItem_ChartToolsLayout_Analysis_LinesGallery,
		RibbonItem_ChartToolsLayout_Analysis_LinesGalleryGroup,
		RibbonItem_ChartToolsLayout_Analysis_LinesNone,
		RibbonItem_ChartToolsLayout_Analysis_DropLines,
		RibbonItem_ChartToolsLayout_Analysis_HighLowLines,
		RibbonItem_ChartToolsLayout_Analysis_DropandHighLowLines,
		RibbonItem_ChartToolsLayout_Analysis_SeriesLines,
		RibbonItem_ChartToolsLayout_Analysis_UpDownBarsCommandGroup,
		RibbonItem_ChartToolsLayout_Analysis_UpDownBarsGallery,
		RibbonItem_ChartToolsLayout_Analysis_UpDownBarsGalleryGroup,
		RibbonItem_ChartToolsLayout_Analysis_UpDownBarsNone,
		RibbonItem_ChartToolsLayout_Analysis_UpDownBars,
		RibbonItem_ChartToolsLayout_Analysis_ErrorBarsCommandGroup,
		RibbonItem_ChartToolsLayout_Analysis_ErrorBarsGallery,
		RibbonItem_ChartToolsLayout_Analysis_ErrorBarsGalleryGroup,
		RibbonItem_ChartToolsLayout_Analysis_ErrorBarsNone,
		RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithPercentage,
		RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithStandardError,
		RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithStandardDeviation,
		/// <summary>
		/// The TableToolsDesign keys run from 594 to 603. BandedRows at 600 is a separate constant
		/// from the pivot table BandedRows at 651.
		/// </summary>
		RibbonItem_TableToolsDesign_Tools_ConvertToRange,
		RibbonItem_TableToolsDesign_TableStyleOptions_HeaderRow,
		RibbonItem_TableToolsDesign_TableStyleOptions_TotalRow,
		RibbonItem_TableToolsDesign_TableStyleOptions_BandedColumns,
		RibbonItem_TableToolsDesign_TableStyleOptions_FirstColumn,
		RibbonItem_TableToolsDesign_TableStyleOptions_LastColumn,
		RibbonItem_TableToolsDesign_TableStyleOptions_BandedRows,
		RibbonItem_TableToolsDesign_TableStyles_TableStyles,
		RibbonItem_TableToolsDesign_TableStyles_TableStylesGallery,
		RibbonItem_TableToolsDesign_TableStyles_TableStylesDropDownGallery,
		/// <summary>
		/// The PivotTableToolsAnalyze keys run from 604 to 630. Actions_ClearAll at 616 and
		/// Home_Editing_ClearAll at 277 share a final segment but have different values.
		/// </summary>
		RibbonItem_PivotTableToolsAnalyze_PivotTable_PivotTableOptions,
		RibbonItem_PivotTableToolsAnalyze_ActiveField_FieldSettings,
		RibbonItem_PivotTableToolsAnalyze_ActiveField_ExpandField,
		RibbonItem_PivotTableToolsAnalyze_ActiveField_CollapseField,
		RibbonItem_PivotTableToolsAnalyze_Group_GroupSelection,
		RibbonItem_PivotTableToolsAnalyze_Group_Ungroup,
		RibbonItem_PivotTableToolsAnalyze_Group_GroupField,
		RibbonItem_PivotTableToolsAnalyze_Data_RefreshCommandGroup,
		RibbonItem_PivotTableToolsAnalyze_Data_Refresh,
		RibbonItem_PivotTableToolsAnalyze_Data_RefreshAll,
		RibbonItem_PivotTableToolsAnalyze_Data_ChangeDataSource,
		RibbonItem_PivotTableToolsAnalyze_Actions_ClearPivotTableCommandGroup,
		RibbonItem_PivotTableToolsAnalyze_Actions_ClearAll,
		RibbonItem_PivotTableToolsAnalyze_Actions_ClearFilters,
		RibbonItem_PivotTableToolsAnalyze_Actions_SelectCommandGroup,
		RibbonItem_PivotTableToolsAnalyze_Actions_Values,
		RibbonItem_PivotTableToolsAnalyze_Actions_Labels,
		RibbonItem_PivotTableToolsAnalyze_Actions_EntirePivotTable,
		RibbonItem_PivotTableToolsAnalyze_Actions_MovePivotTable,
		RibbonItem_PivotTableToolsAnalyze_Calculations_FieldsItemsSetsCommandGroup,
		RibbonItem_PivotTableToolsAnalyze_Calculations_CalculatedField,
		RibbonItem_PivotTableToolsAnalyze_Calculations_CalculatedItem,
		RibbonItem_PivotTableToolsAnalyze_Calculations_SolveOrder,
		RibbonItem_PivotTableToolsAnalyze_Calculations_ListFormulas,
		RibbonItem_PivotTableToolsAnalyze_Show_FieldList,
		RibbonItem_PivotTableToolsAnalyze_Show_ExpandCollapseButtons,
		RibbonItem_PivotTableToolsAnalyze_Show_FieldHeaders,
		/// <summary>
		/// The PivotTableToolsDesign keys run from 631 to 655, ending with the Gallery and
		/// DropDownGallery keys at 654 and 655. Four CommandGroup keys open the Layout sets, at
		/// 631, 635, 640 and 646.
		/// </summary>
		RibbonItem_PivotTableToolsDesign_Layout_SubtotalsCommandGroup,
		RibbonItem_PivotTableToolsDesign_Layout_DoNotShowSubtotals,
		RibbonItem_PivotTableToolsDesign_Layout_ShowallSubtotalsAtBottomOfGroup,
		RibbonItem_PivotTableToolsDesign_Layout_ShowallSubtotalsAtTopOfGroup,
		RibbonItem_PivotTableToolsDesign_Layout_GrandTotalsCommandGroup,
		RibbonItem_PivotTableToolsDesign_Layout_OffForRowsAndColumns,
		RibbonItem_PivotTableToolsDesign_Layout_OnForRowsAndColumns,
		RibbonItem_PivotTableToolsDesign_Layout_OnForRowsOnly,
		RibbonItem_PivotTableToolsDesign_Layout_OnForColumnsOnly,
		RibbonItem_PivotTableToolsDesign_Layout_ReportLayoutCommandGroup,
		RibbonItem_PivotTableToolsDesign_Layout_ShowInCompactForm,
		RibbonItem_PivotTableToolsDesign_Layout_ShowInOutlineForm,
		RibbonItem_PivotTableToolsDesign_Layout_ShowInTabularForm,
		RibbonItem_PivotTableToolsDesign_Layout_RepeatAllItemLabels,
		RibbonItem_PivotTableToolsDesign_Layout_DoNotRepeatItemLabels,
		RibbonItem_PivotTableToolsDesign_Layout_BlankRowsCommandGroup,
		RibbonItem_PivotTableToolsDesign_Layout_InsertBlankLineAfterEachItem,
		RibbonItem_PivotTableToolsDesign_Layout_RemoveBlankLineAfterEachItem,
		RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_RowHeaders,
		RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_ColumnHeaders,
		RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_BandedRows,
		RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_BandedColumns,
		RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStyles,
		RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStylesGallery,
		RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStylesDropDownGallery,
		/// <summary>
		/// RibbonControl is 656. It is the only constant without a category, page, group or item
		/// prefix, and it is the last member. A key added after it takes 657 and shifts nothing. A
		/// key added anywhere before it renumbers RibbonControl and every later key.
		/// </summary>
		RibbonControl
	}
}
