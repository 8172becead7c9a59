/*
 * Holds the string identifiers for the spreadsheet editor's ribbon as compile-time constants. They
 * are arranged as the ribbon control itself and then four tiers: categories, pages, groups and
 * items. Apart from RibbonControl, each constant's value is exactly its own identifier. Each name
 * also spells out its place as Tier_Page_Group_Item, so a lower-tier name repeats the page and
 * group segments of the entries above it. No member holds state or runs code, and callers only
 * read the strings. Because every member is const, C# copies each value into every assembly that
 * uses it at compile time, so a changed value reaches callers only when they are rebuilt.
 */
namespace DevExpress.Garsator.Spreadsheet {
    /// <summary>
    /// Declared static, so it can be neither instantiated nor inherited, and it serves purely as a
    /// container for the constants. Every member is a public const string. That makes each one
    /// usable wherever C# demands a compile-time constant, such as a case label in a switch over an
    /// element name, an attribute argument or a default parameter value. Nothing in the class
    /// checks that a name matches an element that exists in the ribbon, and nothing links one
    /// constant to another.
    /// </summary>
    public static class DefaultBarItemNames {
		/// <summary>
		/// This is the one entry whose value differs from its identifier. The PART_ prefix follows
		/// the WPF convention for named elements that a control looks up inside its own template. A
		/// lookup by this string therefore succeeds only while it stays identical to the name given
		/// to the ribbon there. It sits outside the regions below and carries no category, page or
		/// group segment.
		/// </summary>
		public const string RibbonControl = "PART_RibbonControl";
		#region RibbonCategories
		/// <summary>
		/// Categories form the top tier below the ribbon. Each category segment after
		/// RibbonCategory_ is reused as the start of the matching page segments after RibbonPage_.
		/// For example, ChartTools here pairs by name with RibbonPage_ChartToolsDesign,
		/// ChartToolsLayout and ChartToolsFormat. Default has no counterpart in any page name. By
		/// name, it stands apart from the five tool categories, whose pages all carry a Tools
		/// segment.
		/// </summary>
		public const string RibbonCategory_Default = "RibbonCategory_Default";
		/// <summary>
		/// The chart category is the only one paired by name with three pages (Design, Layout and
		/// Format). Its groups and items repeat the whole page segment, such as
		/// ChartToolsLayout_Axes, rather than just ChartTools. That is the only way to tell the
		/// three chart pages apart in a lower-tier name.
		/// </summary>
		public const string RibbonCategory_ChartTools = "RibbonCategory_ChartTools";
		/// <summary>
		/// This category pairs by name with a single page, RibbonPage_PictureToolsFormat. That page
		/// holds a single group, Arrange, and no RibbonItem_ constant in the class carries the
		/// PictureToolsFormat segment.
		/// </summary>
		public const string RibbonCategory_PictureTools = "RibbonCategory_PictureTools";
		/// <summary>
		/// Like PictureTools, this category pairs by name with one page, DrawingToolsFormat, whose
		/// only group is Arrange. No RibbonItem_ name carries the DrawingToolsFormat segment.
		/// </summary>
		public const string RibbonCategory_DrawingTools = "RibbonCategory_DrawingTools";
		/// <summary>
		/// This category pairs by name with RibbonPage_TableToolsDesign. The table commands under
		/// it are spread across three groups: Tools, TableStyleOptions and TableStyles.
		/// </summary>
		public const string RibbonCategory_TableTools = "RibbonCategory_TableTools";
		/// <summary>
		/// The pivot segment is the TableTools segment with Pivot in front. A caller that tests
		/// whether a name contains TableTools would therefore match every pivot name as well. For
		/// example, "RibbonPage_PivotTableToolsAnalyze".Contains("TableTools") is true. A test that
		/// a name starts with RibbonPage_TableTools or RibbonGroup_TableTools would not match the
		/// pivot names.
		/// </summary>
		public const string RibbonCategory_PivotTableTools = "RibbonCategory_PivotTableTools";
        #endregion RibbonCategories
        #region RibbonPages
		/// <summary>
		/// Pages form the second tier. The first eight, File through View, carry no Tools segment.
		/// The other eight each begin with one category's segment followed by the page's own
		/// suffix: ChartToolsDesign is ChartTools plus Design. The page segment after RibbonPage_
		/// reappears as the second segment of that page's groups and items. So every
		/// RibbonGroup_Home_ and RibbonItem_Home_ name belongs by name to RibbonPage_Home.
		/// </summary>
		public const string RibbonPage_File = "RibbonPage_File";
		/// <summary>
		/// Home and PivotTableToolsAnalyze each hold seven groups, the most of any page. Home also
		/// has by far the most item names of any page, about two hundred, covering clipboard, font,
		/// alignment, number, styles, cells and editing.
		/// </summary>
		public const string RibbonPage_Home = "RibbonPage_Home";
		/// <summary>
		/// Insert has five groups. Charts is the largest group in the whole class, and
		/// Illustrations, Links and Symbols each hold a single item.
		/// </summary>
		public const string RibbonPage_Insert = "RibbonPage_Insert";
		/// <summary>
		/// PageLayout's segment is one word with no separator. Because of that,
		/// RibbonGroup_PageLayout_Show parses as page PageLayout and group Show when split on
		/// underscores.
		/// </summary>
		public const string RibbonPage_PageLayout = "RibbonPage_PageLayout";
		/// <summary>
		/// Formulas holds four groups. Its FunctionLibrary items are all command groups, one per
		/// function category.
		/// </summary>
		public const string RibbonPage_Formulas = "RibbonPage_Formulas";
		/// <summary>
		/// Data holds three groups: SortFilter, DataTools and Outline. Data is also used as a group
		/// segment on two tool pages, so its meaning in a name depends on its position.
		/// </summary>
		public const string RibbonPage_Data = "RibbonPage_Data";
		/// <summary>
		/// Review holds two groups, Comments and Changes. The sheet unprotect command is named
		/// under Review, while the matching protect command is named under Home.
		/// </summary>
		public const string RibbonPage_Review = "RibbonPage_Review";
		/// <summary>
		/// View holds three groups: Show, Zoom and Window.
		/// </summary>
		public const string RibbonPage_View = "RibbonPage_View";
		/// <summary>
		/// The three chart pages share the ChartTools prefix and differ only by the suffix Design,
		/// Layout or Format. That is why each group and item name repeats the full page segment
		/// instead of just the category segment.
		/// </summary>
		public const string RibbonPage_ChartToolsDesign = "RibbonPage_ChartToolsDesign";
		/// <summary>
		/// Chart layout carries the labels, axes and analysis groups. Its item names below are the
		/// most deeply nested by name pattern: command group, then gallery, then gallery group,
		/// then options.
		/// </summary>
		public const string RibbonPage_ChartToolsLayout = "RibbonPage_ChartToolsLayout";
		/// <summary>
		/// ChartToolsFormat has a single group, Arrange, and no item constants carry its segment.
		/// </summary>
		public const string RibbonPage_ChartToolsFormat = "RibbonPage_ChartToolsFormat";
		/// <summary>
		/// PictureToolsFormat, DrawingToolsFormat and ChartToolsFormat all end in Format, and each
		/// has an Arrange group. The page segment is what keeps those three Arrange group names
		/// distinct from one another and from RibbonGroup_PageLayout_Arrange.
		/// </summary>
		public const string RibbonPage_PictureToolsFormat = "RibbonPage_PictureToolsFormat";
		public const string RibbonPage_DrawingToolsFormat = "RibbonPage_DrawingToolsFormat";
		/// <summary>
		/// TableToolsDesign is the only page under the TableTools category. Its three groups hold
		/// conversion, style option toggles and style galleries.
		/// </summary>
		public const string RibbonPage_TableToolsDesign = "RibbonPage_TableToolsDesign";
		/// <summary>
		/// The pivot Analyze page has seven groups, tying with Home. One of its groups uses Group
		/// as its segment, so that group's name contains the word Group twice: once in the tier
		/// prefix and once as the segment.
		/// </summary>
		public const string RibbonPage_PivotTableToolsAnalyze = "RibbonPage_PivotTableToolsAnalyze";
		/// <summary>
		/// RibbonPage_PivotTableToolsDesign ends with TableToolsDesign. An
		/// EndsWith("TableToolsDesign") test therefore matches both this page and
		/// RibbonPage_TableToolsDesign, while a full-string comparison matches only one.
		/// </summary>
		public const string RibbonPage_PivotTableToolsDesign = "RibbonPage_PivotTableToolsDesign";
		#endregion RibbonPages
		#region RibbonGroups
		/// <summary>
		/// Groups form the third tier and are named RibbonGroup_&lt;page&gt;_&lt;group&gt;. No page
		/// or group segment contains an underscore of its own, so a group's page can be recovered
		/// by splitting. For example, RibbonGroup_ChartToolsLayout_Axes, with the prefix removed
		/// and the text after the last underscore dropped, leaves ChartToolsLayout, which matches
		/// RibbonPage_ChartToolsLayout.
		/// </summary>
		public const string RibbonGroup_File_Common = "RibbonGroup_File_Common";
		/// <summary>
		/// File has two groups. Common holds the new, open, save and print commands together with
		/// Undo and Redo. Info holds two items, one for password encryption and one for document
		/// properties.
		/// </summary>
		public const string RibbonGroup_File_Info = "RibbonGroup_File_Info";
		/// <summary>
		/// Clipboard is the first of Home's seven groups. Its four items are Paste, Cut, Copy and
		/// PasteSpecial.
		/// </summary>
		public const string RibbonGroup_Home_Clipboard = "RibbonGroup_Home_Clipboard";
		/// <summary>
		/// The Font group's item names cover more than typeface settings. Every border preset and
		/// the fill color are also named RibbonItem_Home_Font_, so a search for border items must
		/// look under the Font segment.
		/// </summary>
		public const string RibbonGroup_Home_Font = "RibbonGroup_Home_Font";
		/// <summary>
		/// Alignment's items include indent, wrap and merge commands as well as the vertical and
		/// horizontal alignment buttons.
		/// </summary>
		public const string RibbonGroup_Home_Alignment = "RibbonGroup_Home_Alignment";
		/// <summary>
		/// Number's items include a format selector, an accounting format command group with locale
		/// entries, percent and comma styles, and decimal place controls.
		/// </summary>
		public const string RibbonGroup_Home_Number = "RibbonGroup_Home_Number";
		/// <summary>
		/// Styles carries the second-largest item set after Insert_Charts, at about eighty names.
		/// It covers the whole conditional formatting tree plus the table and cell style galleries.
		/// </summary>
		public const string RibbonGroup_Home_Styles = "RibbonGroup_Home_Styles";
		/// <summary>
		/// Cells gathers insert, delete, format, hide and unhide, sheet management and protection
		/// commands under a single group segment.
		/// </summary>
		public const string RibbonGroup_Home_Cells = "RibbonGroup_Home_Cells";
		/// <summary>
		/// Editing holds AutoSum, fill, clear, sort and filter, and find and select item names.
		/// AutoSum also appears as a command group on the Formulas page. The two remain distinct
		/// strings because each carries its own page and group segments.
		/// </summary>
		public const string RibbonGroup_Home_Editing = "RibbonGroup_Home_Editing";
		/// <summary>
		/// Tables has exactly two items, PivotTable and Table. The pivot table command is therefore
		/// named under Insert, not under the pivot tool pages.
		/// </summary>
		public const string RibbonGroup_Insert_Tables = "RibbonGroup_Insert_Tables";
		public const string RibbonGroup_Insert_Illustrations = "RibbonGroup_Insert_Illustrations";
		/// <summary>
		/// Charts has the largest item set of any group, over a hundred names. They run from the
		/// column command group through the radar chart types.
		/// </summary>
		public const string RibbonGroup_Insert_Charts = "RibbonGroup_Insert_Charts";
		public const string RibbonGroup_Insert_Links = "RibbonGroup_Insert_Links";
		public const string RibbonGroup_Insert_Symbols = "RibbonGroup_Insert_Symbols";
		/// <summary>
		/// PageLayout has four groups. Show and Print each hold a Gridlines item and a Headings
		/// item. The group segment is the only difference between
		/// RibbonItem_PageLayout_Show_Gridlines and RibbonItem_PageLayout_Print_Gridlines.
		/// </summary>
		public const string RibbonGroup_PageLayout_PageSetup = "RibbonGroup_PageLayout_PageSetup";
		/// <summary>
		/// Show is used as a group segment on three pages. The page segment is what keeps
		/// RibbonGroup_PageLayout_Show, RibbonGroup_View_Show and
		/// RibbonGroup_PivotTableToolsAnalyze_Show apart.
		/// </summary>
		public const string RibbonGroup_PageLayout_Show = "RibbonGroup_PageLayout_Show";
		public const string RibbonGroup_PageLayout_Print = "RibbonGroup_PageLayout_Print";
		/// <summary>
		/// This is one of four Arrange groups. It is the only one whose items, the bring forward
		/// and send backward pairs, have constants in this class.
		/// </summary>
		public const string RibbonGroup_PageLayout_Arrange = "RibbonGroup_PageLayout_Arrange";
		/// <summary>
		/// Formulas' four groups are FunctionLibrary, DefinedNames, FormulaAuditing and
		/// Calculation. FormulaAuditing holds a single item, ShowFormulas.
		/// </summary>
		public const string RibbonGroup_Formulas_FunctionLibrary = "RibbonGroup_Formulas_FunctionLibrary";
		public const string RibbonGroup_Formulas_DefinedNames = "RibbonGroup_Formulas_DefinedNames";
		public const string RibbonGroup_Formulas_FormulaAuditing = "RibbonGroup_Formulas_FormulaAuditing";
		public const string RibbonGroup_Formulas_Calculation = "RibbonGroup_Formulas_Calculation";
		/// <summary>
		/// The Data page's sort and filter item names sit under Home_Editing (SortAtoZ, SortZtoA
		/// and Filter), not under a Data_SortFilter prefix. Matching this group's segment against
		/// item names finds no items.
		/// </summary>
		public const string RibbonGroup_Data_SortFilter = "RibbonGroup_Data_SortFilter";
		public const string RibbonGroup_Data_DataTools = "RibbonGroup_Data_DataTools";
		public const string RibbonGroup_Data_Outline = "RibbonGroup_Data_Outline";
		/// <summary>
		/// Review's two groups split comment editing from protection. The sheet protect item is
		/// named under Home_Cells, while the unprotect item is named under Review_Changes, so code
		/// handling both must use both page segments.
		/// </summary>
		public const string RibbonGroup_Review_Comments = "RibbonGroup_Review_Comments";
		public const string RibbonGroup_Review_Changes = "RibbonGroup_Review_Changes";
		/// <summary>
		/// View has three groups, and item names exist for Zoom and Window. No RibbonItem_ constant
		/// carries the View_Show segment.
		/// </summary>
		public const string RibbonGroup_View_Show = "RibbonGroup_View_Show";
		public const string RibbonGroup_View_Zoom = "RibbonGroup_View_Zoom";
		public const string RibbonGroup_View_Window = "RibbonGroup_View_Window";
		/// <summary>
		/// Data also appears here as a group segment, as in RibbonGroup_ChartToolsDesign_Data. It
		/// appears again in RibbonGroup_PivotTableToolsAnalyze_Data, and Data is also a page
		/// segment. Only its position after the tier prefix tells a page segment from a group
		/// segment.
		/// </summary>
		public const string RibbonGroup_ChartToolsDesign_Type = "RibbonGroup_ChartToolsDesign_Type";
		public const string RibbonGroup_ChartToolsDesign_Data = "RibbonGroup_ChartToolsDesign_Data";
		public const string RibbonGroup_ChartToolsDesign_ChartsLayouts = "RibbonGroup_ChartToolsDesign_ChartsLayouts";
		public const string RibbonGroup_ChartToolsDesign_ChartsStyles = "RibbonGroup_ChartToolsDesign_ChartsStyles";
		public const string RibbonGroup_ChartToolsDesign_Location = "RibbonGroup_ChartToolsDesign_Location";
		/// <summary>
		/// Chart layout's three groups are Labels, Axes and Analysis. By name pattern, their items
		/// are nested three levels deep: command group, gallery, gallery group, then the options.
		/// </summary>
		public const string RibbonGroup_ChartToolsLayout_Labels = "RibbonGroup_ChartToolsLayout_Labels";
		public const string RibbonGroup_ChartToolsLayout_Axes = "RibbonGroup_ChartToolsLayout_Axes";
		public const string RibbonGroup_ChartToolsLayout_Analysis = "RibbonGroup_ChartToolsLayout_Analysis";
		/// <summary>
		/// The three Format pages each contribute one group, and all three are named Arrange.
		/// Because the last segment is identical, only the page segment distinguishes them.
		/// </summary>
		public const string RibbonGroup_ChartToolsFormat_Arrange = "RibbonGroup_ChartToolsFormat_Arrange";
		public const string RibbonGroup_PictureToolsFormat_Arrange = "RibbonGroup_PictureToolsFormat_Arrange";
		public const string RibbonGroup_DrawingToolsFormat_Arrange = "RibbonGroup_DrawingToolsFormat_Arrange";
		/// <summary>
		/// TableToolsDesign's groups are Tools, which holds a single conversion item,
		/// TableStyleOptions, which holds six toggles, and TableStyles, which holds the style
		/// galleries.
		/// </summary>
		public const string RibbonGroup_TableToolsDesign_Tools = "RibbonGroup_TableToolsDesign_Tools";
		public const string RibbonGroup_TableToolsDesign_TableStyleOptions = "RibbonGroup_TableToolsDesign_TableStyleOptions";
		public const string RibbonGroup_TableToolsDesign_TableStyles = "RibbonGroup_TableToolsDesign_TableStyles";
		/// <summary>
		/// These are the pivot Analyze page's seven groups. Group, Data and Show as group segments
		/// each recur elsewhere in the class, so code matching these must use the full string.
		/// </summary>
		public const string RibbonGroup_PivotTableToolsAnalyze_PivotTable = "RibbonGroup_PivotTableToolsAnalyze_PivotTable";
		public const string RibbonGroup_PivotTableToolsAnalyze_ActiveField = "RibbonGroup_PivotTableToolsAnalyze_ActiveField";
		public const string RibbonGroup_PivotTableToolsAnalyze_Group = "RibbonGroup_PivotTableToolsAnalyze_Group";
		public const string RibbonGroup_PivotTableToolsAnalyze_Data = "RibbonGroup_PivotTableToolsAnalyze_Data";
		public const string RibbonGroup_PivotTableToolsAnalyze_Actions = "RibbonGroup_PivotTableToolsAnalyze_Actions";
		public const string RibbonGroup_PivotTableToolsAnalyze_Calculations = "RibbonGroup_PivotTableToolsAnalyze_Calculations";
		public const string RibbonGroup_PivotTableToolsAnalyze_Show = "RibbonGroup_PivotTableToolsAnalyze_Show";
		/// <summary>
		/// The pivot Design page has three groups. They parallel TableToolsDesign's style options
		/// and styles, and add a Layout group for totals and report form.
		/// </summary>
		public const string RibbonGroup_PivotTableToolsDesign_Layout = "RibbonGroup_PivotTableToolsDesign_Layout";
		public const string RibbonGroup_PivotTableToolsDesign_PivotTableStyleOptions = "RibbonGroup_PivotTableToolsDesign_PivotTableStyleOptions";
		public const string RibbonGroup_PivotTableToolsDesign_PivotTableStyles = "RibbonGroup_PivotTableToolsDesign_PivotTableStyles";
		#endregion RibbonGroups
		#region RibbonItems
		/// <summary>
		/// Items form the fourth tier, named RibbonItem_&lt;page&gt;_&lt;group&gt;_&lt;item&gt;.
		/// Not every name stands for a single command. Some end in LayoutGroup, CommandGroup,
		/// Gallery, GalleryGroup or DropDownGallery, and each such name is followed in the listing
		/// by names that share its page and group segments. The class records no parent link, so
		/// any nesting shows only through declaration order and shared segments.
		/// </summary>
		public const string RibbonItem_File_Common_New = "RibbonItem_File_Common_New";
		public const string RibbonItem_File_Common_Open = "RibbonItem_File_Common_Open";
		public const string RibbonItem_File_Common_Save = "RibbonItem_File_Common_Save";
		public const string RibbonItem_File_Common_SaveAs = "RibbonItem_File_Common_SaveAs";
		/// <summary>
		/// QuickPrint, Print and PrintPreview all share the File_Common segments with the file
		/// commands above. Only the item segment separates them.
		/// </summary>
		public const string RibbonItem_File_Common_QuickPrint = "RibbonItem_File_Common_QuickPrint";
		public const string RibbonItem_File_Common_Print = "RibbonItem_File_Common_Print";
		public const string RibbonItem_File_Common_PrintPreview = "RibbonItem_File_Common_PrintPreview";
		/// <summary>
		/// Undo and Redo are filed under the File page's Common group, so their names begin
		/// RibbonItem_File_Common rather than with a Home prefix.
		/// </summary>
		public const string RibbonItem_File_Common_Undo = "RibbonItem_File_Common_Undo";
		public const string RibbonItem_File_Common_Redo = "RibbonItem_File_Common_Redo";
		/// <summary>
		/// These are the two Info items. EncryptWithPassword and DocumentProperties are the only
		/// names carrying the File_Info segments.
		/// </summary>
		public const string RibbonItem_File_Info_EncryptWithPassword = "RibbonItem_File_Info_EncryptWithPassword";
		public const string RibbonItem_File_Info_DocumentProperties = "RibbonItem_File_Info_DocumentProperties";
		/// <summary>
		/// Declaration order carries no meaning the compiler uses. Reordering these constants, for
		/// example moving PasteSpecial next to Paste, changes nothing for callers that refer to
		/// them by name.
		/// </summary>
		public const string RibbonItem_Home_Clipboard_Paste = "RibbonItem_Home_Clipboard_Paste";
		public const string RibbonItem_Home_Clipboard_Cut = "RibbonItem_Home_Clipboard_Cut";
		public const string RibbonItem_Home_Clipboard_Copy = "RibbonItem_Home_Clipboard_Copy";
		public const string RibbonItem_Home_Clipboard_PasteSpecial = "RibbonItem_Home_Clipboard_PasteSpecial";
		/// <summary>
		/// The Font group's items come in four LayoutGroup blocks. FontLayoutGroup precedes name,
		/// size, grow and shrink. FontShapeLayoutGroup precedes bold, italic, underline and
		/// strikethrough. FontColorLayoutGroup precedes the font and fill colors, and
		/// FontBorderLayoutGroup precedes the borders set.
		/// </summary>
		public const string RibbonItem_Home_Font_FontLayoutGroup = "RibbonItem_Home_Font_FontLayoutGroup";
		public const string RibbonItem_Home_Font_FontName = "RibbonItem_Home_Font_FontName";
		public const string RibbonItem_Home_Font_FontSize = "RibbonItem_Home_Font_FontSize";
		public const string RibbonItem_Home_Font_GrowFont = "RibbonItem_Home_Font_GrowFont";
		public const string RibbonItem_Home_Font_ShrinkFont = "RibbonItem_Home_Font_ShrinkFont";
		public const string RibbonItem_Home_Font_FontShapeLayoutGroup = "RibbonItem_Home_Font_FontShapeLayoutGroup";
		/// <summary>
		/// Bold, Italic, Underline and Strikethrough follow the FontShapeLayoutGroup name in order.
		/// They carry no segment of their own that marks them as members of it.
		/// </summary>
		public const string RibbonItem_Home_Font_Bold = "RibbonItem_Home_Font_Bold";
		public const string RibbonItem_Home_Font_Italic = "RibbonItem_Home_Font_Italic";
		public const string RibbonItem_Home_Font_Underline = "RibbonItem_Home_Font_Underline";
		public const string RibbonItem_Home_Font_Strikethrough = "RibbonItem_Home_Font_Strikethrough";
		public const string RibbonItem_Home_Font_FontColorLayoutGroup = "RibbonItem_Home_Font_FontColorLayoutGroup";
		/// <summary>
		/// FontColor and FillColor both sit under the Font group segment, even though fill applies
		/// to the cell rather than the text.
		/// </summary>
		public const string RibbonItem_Home_Font_FontColor = "RibbonItem_Home_Font_FontColor";
		public const string RibbonItem_Home_Font_FillColor = "RibbonItem_Home_Font_FillColor";
		public const string RibbonItem_Home_Font_FontBorderLayoutGroup = "RibbonItem_Home_Font_FontBorderLayoutGroup";
		/// <summary>
		/// BordersCommandGroup is followed by thirteen border presets, BottomBorder through
		/// TopandDoubleBottomBorder. Two line settings come after them: ChangeBorderLineColor and
		/// ChangeBorderLineStyle.
		/// </summary>
		public const string RibbonItem_Home_Font_BordersCommandGroup = "RibbonItem_Home_Font_BordersCommandGroup";
		public const string RibbonItem_Home_Font_BottomBorder = "RibbonItem_Home_Font_BottomBorder";
		public const string RibbonItem_Home_Font_TopBorder = "RibbonItem_Home_Font_TopBorder";
		public const string RibbonItem_Home_Font_LeftBorder = "RibbonItem_Home_Font_LeftBorder";
		public const string RibbonItem_Home_Font_RightBorder = "RibbonItem_Home_Font_RightBorder";
		public const string RibbonItem_Home_Font_NoBorder = "RibbonItem_Home_Font_NoBorder";
		public const string RibbonItem_Home_Font_AllBorders = "RibbonItem_Home_Font_AllBorders";
		public const string RibbonItem_Home_Font_OutsideBorders = "RibbonItem_Home_Font_OutsideBorders";
		public const string RibbonItem_Home_Font_ThickBoxBorder = "RibbonItem_Home_Font_ThickBoxBorder";
		public const string RibbonItem_Home_Font_BottomDoubleBorder = "RibbonItem_Home_Font_BottomDoubleBorder";
		public const string RibbonItem_Home_Font_ThickBottomBorder = "RibbonItem_Home_Font_ThickBottomBorder";
		public const string RibbonItem_Home_Font_TopandBottomBorder = "RibbonItem_Home_Font_TopandBottomBorder";
		public const string RibbonItem_Home_Font_TopandThickBottomBorder = "RibbonItem_Home_Font_TopandThickBottomBorder";
		public const string RibbonItem_Home_Font_TopandDoubleBottomBorder = "RibbonItem_Home_Font_TopandDoubleBottomBorder";
		/// <summary>
		/// The two line settings close the borders set. They are named like the presets, with no
		/// separate segment marking them as settings rather than border choices.
		/// </summary>
		public const string RibbonItem_Home_Font_ChangeBorderLineColor = "RibbonItem_Home_Font_ChangeBorderLineColor";
		public const string RibbonItem_Home_Font_ChangeBorderLineStyle = "RibbonItem_Home_Font_ChangeBorderLineStyle";
		/// <summary>
		/// Alignment has three layout blocks (vertical, horizontal and indent), then a standalone
		/// WrapText item, then a merge command group.
		/// </summary>
		public const string RibbonItem_Home_Alignment_VerticalAlignmentLayoutGroup = "RibbonItem_Home_Alignment_VerticalAlignmentLayoutGroup";
		public const string RibbonItem_Home_Alignment_TopAlign = "RibbonItem_Home_Alignment_TopAlign";
		public const string RibbonItem_Home_Alignment_MiddleAlign = "RibbonItem_Home_Alignment_MiddleAlign";
		public const string RibbonItem_Home_Alignment_BottomAlign = "RibbonItem_Home_Alignment_BottomAlign";
		public const string RibbonItem_Home_Alignment_HorizontalAlignmentLayoutGroup = "RibbonItem_Home_Alignment_HorizontalAlignmentLayoutGroup";
		/// <summary>
		/// Horizontal alignment has three entries: left, Center and right. The item segment Center
		/// also occurs in chart data label names, so only the full prefix tells them apart.
		/// </summary>
		public const string RibbonItem_Home_Alignment_AlignTextLeft = "RibbonItem_Home_Alignment_AlignTextLeft";
		public const string RibbonItem_Home_Alignment_Center = "RibbonItem_Home_Alignment_Center";
		public const string RibbonItem_Home_Alignment_AlignTextRight = "RibbonItem_Home_Alignment_AlignTextRight";
		public const string RibbonItem_Home_Alignment_IndentLayoutGroup = "RibbonItem_Home_Alignment_IndentLayoutGroup";
		/// <summary>
		/// The indent block holds two items, decrease and increase, listed after IndentLayoutGroup.
		/// </summary>
		public const string RibbonItem_Home_Alignment_DecreaseIndent = "RibbonItem_Home_Alignment_DecreaseIndent";
		public const string RibbonItem_Home_Alignment_IncreaseIndent = "RibbonItem_Home_Alignment_IncreaseIndent";
		public const string RibbonItem_Home_Alignment_WrapText = "RibbonItem_Home_Alignment_WrapText";
		/// <summary>
		/// MergeCellsCommandGroup is followed by four entries: MergeCenter, MergeAcross, MergeCells
		/// and UnmergeCells. MergeCells is both the item segment here and part of the command
		/// group's own name.
		/// </summary>
		public const string RibbonItem_Home_Alignment_MergeCellsCommandGroup = "RibbonItem_Home_Alignment_MergeCellsCommandGroup";
		public const string RibbonItem_Home_Alignment_MergeCenter = "RibbonItem_Home_Alignment_MergeCenter";
		public const string RibbonItem_Home_Alignment_MergeAcross = "RibbonItem_Home_Alignment_MergeAcross";
		public const string RibbonItem_Home_Alignment_MergeCells = "RibbonItem_Home_Alignment_MergeCells";
		public const string RibbonItem_Home_Alignment_UnmergeCells = "RibbonItem_Home_Alignment_UnmergeCells";
		/// <summary>
		/// Number begins with a layout block holding the number format selector. A second block,
		/// FormatNumbersLayoutGroup, follows for the accounting, percent and comma styles.
		/// </summary>
		public const string RibbonItem_Home_Number_SelectNumberFormatLayoutGroup = "RibbonItem_Home_Number_SelectNumberFormatLayoutGroup";
		public const string RibbonItem_Home_Number_SelectNumberFormat = "RibbonItem_Home_Number_SelectNumberFormat";
		public const string RibbonItem_Home_Number_FormatNumbersLayoutGroup = "RibbonItem_Home_Number_FormatNumbersLayoutGroup";
		/// <summary>
		/// The accounting format command group lists six entries. One is Default, and the other
		/// five are named for locales or a currency: EnglishUS, EnglishUK, Euro, ChinesePRC and
		/// FrenchSwitzerland.
		/// </summary>
		public const string RibbonItem_Home_Number_AccountingNumberFormatCommandGroup = "RibbonItem_Home_Number_AccountingNumberFormatCommandGroup";
		public const string RibbonItem_Home_Number_Default = "RibbonItem_Home_Number_Default";
		public const string RibbonItem_Home_Number_EnglishUS = "RibbonItem_Home_Number_EnglishUS";
		public const string RibbonItem_Home_Number_EnglishUK = "RibbonItem_Home_Number_EnglishUK";
		public const string RibbonItem_Home_Number_Euro = "RibbonItem_Home_Number_Euro";
		public const string RibbonItem_Home_Number_ChinesePRC = "RibbonItem_Home_Number_ChinesePRC";
		public const string RibbonItem_Home_Number_FrenchSwitzerland = "RibbonItem_Home_Number_FrenchSwitzerland";
		/// <summary>
		/// PercentStyle and CommaStyle follow the accounting entries within the FormatNumbers
		/// block.
		/// </summary>
		public const string RibbonItem_Home_Number_PercentStyle = "RibbonItem_Home_Number_PercentStyle";
		public const string RibbonItem_Home_Number_CommaStyle = "RibbonItem_Home_Number_CommaStyle";
		/// <summary>
		/// The decimals block holds two items, increase and decrease, listed after
		/// FormatNumberDecimalsLayoutGroup.
		/// </summary>
		public const string RibbonItem_Home_Number_FormatNumberDecimalsLayoutGroup = "RibbonItem_Home_Number_FormatNumberDecimalsLayoutGroup";
		public const string RibbonItem_Home_Number_IncreaseDecimal = "RibbonItem_Home_Number_IncreaseDecimal";
		public const string RibbonItem_Home_Number_DecreaseDecimal = "RibbonItem_Home_Number_DecreaseDecimal";
		/// <summary>
		/// Conditional formatting is the most deeply nested set in the Styles group. The outer
		/// command group is followed by inner command groups, and DataBars and IconSets contain
		/// further command groups of their own. Every one still carries only the Home_Styles
		/// segments. As a result, the string alone does not show whether a command group is one
		/// level or two levels down.
		/// </summary>
		public const string RibbonItem_Home_Styles_ConditionalFormattingCommandGroup = "RibbonItem_Home_Styles_ConditionalFormattingCommandGroup";
		/// <summary>
		/// HighlightCellsRules lists seven rule types, from GreaterThan to DuplicateValues.
		/// </summary>
		public const string RibbonItem_Home_Styles_HighlightCellsRulesCommandGroup = "RibbonItem_Home_Styles_HighlightCellsRulesCommandGroup";
		public const string RibbonItem_Home_Styles_GreaterThan = "RibbonItem_Home_Styles_GreaterThan";
		public const string RibbonItem_Home_Styles_LessThan = "RibbonItem_Home_Styles_LessThan";
		public const string RibbonItem_Home_Styles_Between = "RibbonItem_Home_Styles_Between";
		public const string RibbonItem_Home_Styles_EqualTo = "RibbonItem_Home_Styles_EqualTo";
		public const string RibbonItem_Home_Styles_TextThatContains = "RibbonItem_Home_Styles_TextThatContains";
		public const string RibbonItem_Home_Styles_DateOccurring = "RibbonItem_Home_Styles_DateOccurring";
		public const string RibbonItem_Home_Styles_DuplicateValues = "RibbonItem_Home_Styles_DuplicateValues";
		/// <summary>
		/// TopBottomRules lists six entries: top and bottom by item count and by percent, then
		/// above and below average.
		/// </summary>
		public const string RibbonItem_Home_Styles_TopBottomRulesCommandGroup = "RibbonItem_Home_Styles_TopBottomRulesCommandGroup";
		public const string RibbonItem_Home_Styles_Top10Items = "RibbonItem_Home_Styles_Top10Items";
		public const string RibbonItem_Home_Styles_Top10Percent = "RibbonItem_Home_Styles_Top10Percent";
		public const string RibbonItem_Home_Styles_Bottom10Items = "RibbonItem_Home_Styles_Bottom10Items";
		public const string RibbonItem_Home_Styles_Bottom10Percent = "RibbonItem_Home_Styles_Bottom10Percent";
		public const string RibbonItem_Home_Styles_AboveAverage = "RibbonItem_Home_Styles_AboveAverage";
		public const string RibbonItem_Home_Styles_BelowAverage = "RibbonItem_Home_Styles_BelowAverage";
		/// <summary>
		/// DataBarsCommandGroup contains two command groups, GradientFill and SolidFill, each
		/// listing the same six colors. Matching names differ only in the suffix, as in
		/// BlueDataBarGradient and BlueDataBarSolid.
		/// </summary>
		public const string RibbonItem_Home_Styles_DataBarsCommandGroup = "RibbonItem_Home_Styles_DataBarsCommandGroup";
		public const string RibbonItem_Home_Styles_GradientFillCommandGroup = "RibbonItem_Home_Styles_GradientFillCommandGroup";
		public const string RibbonItem_Home_Styles_BlueDataBarGradient = "RibbonItem_Home_Styles_BlueDataBarGradient";
		public const string RibbonItem_Home_Styles_GreenDataBarGradient = "RibbonItem_Home_Styles_GreenDataBarGradient";
		public const string RibbonItem_Home_Styles_RedDataBarGradient = "RibbonItem_Home_Styles_RedDataBarGradient";
		public const string RibbonItem_Home_Styles_OrangeDataBarGradient = "RibbonItem_Home_Styles_OrangeDataBarGradient";
		public const string RibbonItem_Home_Styles_LightBlueDataBarGradient = "RibbonItem_Home_Styles_LightBlueDataBarGradient";
		public const string RibbonItem_Home_Styles_PurpleDataBarGradient = "RibbonItem_Home_Styles_PurpleDataBarGradient";
		/// <summary>
		/// The solid fill set repeats the gradient colors in the same order: blue, green, red,
		/// orange, light blue and purple.
		/// </summary>
		public const string RibbonItem_Home_Styles_SolidFillCommandGroup = "RibbonItem_Home_Styles_SolidFillCommandGroup";
		public const string RibbonItem_Home_Styles_BlueDataBarSolid = "RibbonItem_Home_Styles_BlueDataBarSolid";
		public const string RibbonItem_Home_Styles_GreenDataBarSolid = "RibbonItem_Home_Styles_GreenDataBarSolid";
		public const string RibbonItem_Home_Styles_RedDataBarSolid = "RibbonItem_Home_Styles_RedDataBarSolid";
		public const string RibbonItem_Home_Styles_OrangeDataBarSolid = "RibbonItem_Home_Styles_OrangeDataBarSolid";
		public const string RibbonItem_Home_Styles_LightBlueDataBarSolid = "RibbonItem_Home_Styles_LightBlueDataBarSolid";
		public const string RibbonItem_Home_Styles_PurpleDataBarSolid = "RibbonItem_Home_Styles_PurpleDataBarSolid";
		/// <summary>
		/// Twelve color scale names follow, forming six mirrored pairs in which the second name
		/// reverses the color order of the first. Examples are GreenYellowRed with RedYellowGreen,
		/// and WhiteRed with RedWhite.
		/// </summary>
		public const string RibbonItem_Home_Styles_ColorScalesCommandGroup = "RibbonItem_Home_Styles_ColorScalesCommandGroup";
		public const string RibbonItem_Home_Styles_GreenYellowRedColorScale = "RibbonItem_Home_Styles_GreenYellowRedColorScale";
		public const string RibbonItem_Home_Styles_RedYellowGreenColorScale = "RibbonItem_Home_Styles_RedYellowGreenColorScale";
		public const string RibbonItem_Home_Styles_GreenWhiteRedColorScale = "RibbonItem_Home_Styles_GreenWhiteRedColorScale";
		public const string RibbonItem_Home_Styles_RedWhiteGreenColorScale = "RibbonItem_Home_Styles_RedWhiteGreenColorScale";
		public const string RibbonItem_Home_Styles_BlueWhiteRedColorScale = "RibbonItem_Home_Styles_BlueWhiteRedColorScale";
		public const string RibbonItem_Home_Styles_RedWhiteBlueColorScale = "RibbonItem_Home_Styles_RedWhiteBlueColorScale";
		public const string RibbonItem_Home_Styles_WhiteRedColorScale = "RibbonItem_Home_Styles_WhiteRedColorScale";
		public const string RibbonItem_Home_Styles_RedWhiteColorScale = "RibbonItem_Home_Styles_RedWhiteColorScale";
		public const string RibbonItem_Home_Styles_GreenWhiteColorScale = "RibbonItem_Home_Styles_GreenWhiteColorScale";
		public const string RibbonItem_Home_Styles_WhiteGreenColorScale = "RibbonItem_Home_Styles_WhiteGreenColorScale";
		public const string RibbonItem_Home_Styles_GreenYellowColorScale = "RibbonItem_Home_Styles_GreenYellowColorScale";
		public const string RibbonItem_Home_Styles_YellowGreenColorScale = "RibbonItem_Home_Styles_YellowGreenColorScale";
		/// <summary>
		/// IconSetsCommandGroup is followed by four inner command groups: Directional, Shapes,
		/// Indicators and Ratings. Several item segments start with a digit, such as
		/// 3ArrowsColored. That is legal only because the RibbonItem_ prefix makes the full
		/// identifier begin with a letter, since a C# identifier cannot start with a digit.
		/// </summary>
		public const string RibbonItem_Home_Styles_IconSetsCommandGroup = "RibbonItem_Home_Styles_IconSetsCommandGroup";
		/// <summary>
		/// The Directional set holds seven entries: colored and gray arrows in sets of three, four
		/// and five, then 3Triangles.
		/// </summary>
		public const string RibbonItem_Home_Styles_DirectionalCommandGroup = "RibbonItem_Home_Styles_DirectionalCommandGroup";
		public const string RibbonItem_Home_Styles_3ArrowsColored = "RibbonItem_Home_Styles_3ArrowsColored";
		public const string RibbonItem_Home_Styles_3ArrowsGray = "RibbonItem_Home_Styles_3ArrowsGray";
		public const string RibbonItem_Home_Styles_4ArrowsColored = "RibbonItem_Home_Styles_4ArrowsColored";
		public const string RibbonItem_Home_Styles_4ArrowsGray = "RibbonItem_Home_Styles_4ArrowsGray";
		public const string RibbonItem_Home_Styles_5ArrowsColored = "RibbonItem_Home_Styles_5ArrowsColored";
		public const string RibbonItem_Home_Styles_5ArrowsGray = "RibbonItem_Home_Styles_5ArrowsGray";
		public const string RibbonItem_Home_Styles_3Triangles = "RibbonItem_Home_Styles_3Triangles";
		/// <summary>
		/// The Shapes set holds five entries: three traffic light variants, 3Signs and RedToBlack.
		/// </summary>
		public const string RibbonItem_Home_Styles_ShapesCommandGroup = "RibbonItem_Home_Styles_ShapesCommandGroup";
		public const string RibbonItem_Home_Styles_3TrafficLightsUnrimmed = "RibbonItem_Home_Styles_3TrafficLightsUnrimmed";
		public const string RibbonItem_Home_Styles_3TrafficLightsRimmed = "RibbonItem_Home_Styles_3TrafficLightsRimmed";
		public const string RibbonItem_Home_Styles_4TrafficLights = "RibbonItem_Home_Styles_4TrafficLights";
		public const string RibbonItem_Home_Styles_3Signs = "RibbonItem_Home_Styles_3Signs";
		public const string RibbonItem_Home_Styles_RedToBlack = "RibbonItem_Home_Styles_RedToBlack";
		/// <summary>
		/// The Indicators set holds three entries: circled and uncircled symbols, and flags.
		/// </summary>
		public const string RibbonItem_Home_Styles_IndicatorsCommandGroup = "RibbonItem_Home_Styles_IndicatorsCommandGroup";
		public const string RibbonItem_Home_Styles_3SymbolsCircled = "RibbonItem_Home_Styles_3SymbolsCircled";
		public const string RibbonItem_Home_Styles_3SymbolsUncircled = "RibbonItem_Home_Styles_3SymbolsUncircled";
		public const string RibbonItem_Home_Styles_3Flags = "RibbonItem_Home_Styles_3Flags";
		/// <summary>
		/// The Ratings set holds five entries: stars, two rating scales, quarters and boxes.
		/// </summary>
		public const string RibbonItem_Home_Styles_RatingsCommandGroup = "RibbonItem_Home_Styles_RatingsCommandGroup";
		public const string RibbonItem_Home_Styles_3Stars = "RibbonItem_Home_Styles_3Stars";
		public const string RibbonItem_Home_Styles_4Ratings = "RibbonItem_Home_Styles_4Ratings";
		public const string RibbonItem_Home_Styles_5Ratings = "RibbonItem_Home_Styles_5Ratings";
		public const string RibbonItem_Home_Styles_5Quarters = "RibbonItem_Home_Styles_5Quarters";
		public const string RibbonItem_Home_Styles_5Boxes = "RibbonItem_Home_Styles_5Boxes";
		/// <summary>
		/// NewRule, the ClearRules command group and ManageRules close the conditional formatting
		/// set. ClearRules has two entries, one for the entire sheet and one for the selected
		/// cells.
		/// </summary>
		public const string RibbonItem_Home_Styles_NewRule = "RibbonItem_Home_Styles_NewRule";
		public const string RibbonItem_Home_Styles_ClearRulesCommandGroup = "RibbonItem_Home_Styles_ClearRulesCommandGroup";
		public const string RibbonItem_Home_Styles_ClearRulesfromEntireSheet = "RibbonItem_Home_Styles_ClearRulesfromEntireSheet";
		public const string RibbonItem_Home_Styles_ClearRulesfromSelectedCells = "RibbonItem_Home_Styles_ClearRulesfromSelectedCells";
		public const string RibbonItem_Home_Styles_ManageRules = "RibbonItem_Home_Styles_ManageRules";
		/// <summary>
		/// FormatAsTable and CellStyles each have a companion Gallery name. CellStyles also has a
		/// DropDownGallery, a trio repeated by the table and pivot table style items at the end of
		/// the class.
		/// </summary>
		public const string RibbonItem_Home_Styles_FormatAsTable = "RibbonItem_Home_Styles_FormatAsTable";
		public const string RibbonItem_Home_Styles_FormatAsTableGallery = "RibbonItem_Home_Styles_FormatAsTableGallery";
		public const string RibbonItem_Home_Styles_CellStyles = "RibbonItem_Home_Styles_CellStyles";
		public const string RibbonItem_Home_Styles_CellStylesGallery = "RibbonItem_Home_Styles_CellStylesGallery";
		public const string RibbonItem_Home_Styles_CellStylesDropDownGallery = "RibbonItem_Home_Styles_CellStylesDropDownGallery";
		/// <summary>
		/// Insert and Delete in the Cells group each list five variants. These are sheet rows,
		/// sheet columns, table rows, table columns and the whole sheet, each preceded by its own
		/// command group name.
		/// </summary>
		public const string RibbonItem_Home_Cells_InsertCommandGroup = "RibbonItem_Home_Cells_InsertCommandGroup";
		public const string RibbonItem_Home_Cells_InsertSheetRows = "RibbonItem_Home_Cells_InsertSheetRows";
		public const string RibbonItem_Home_Cells_InsertSheetColumns = "RibbonItem_Home_Cells_InsertSheetColumns";
		public const string RibbonItem_Home_Cells_InsertTableRowsAbove = "RibbonItem_Home_Cells_InsertTableRowsAbove";
		public const string RibbonItem_Home_Cells_InsertTableRowBelow = "RibbonItem_Home_Cells_InsertTableRowBelow";
		public const string RibbonItem_Home_Cells_InsertTableColumnsToTheLeft = "RibbonItem_Home_Cells_InsertTableColumnsToTheLeft";
		public const string RibbonItem_Home_Cells_InsertTableColumnToTheRight = "RibbonItem_Home_Cells_InsertTableColumnToTheRight";
		public const string RibbonItem_Home_Cells_InsertSheet = "RibbonItem_Home_Cells_InsertSheet";
		/// <summary>
		/// The delete set mirrors the insert set above. The table row and column entries drop the
		/// direction words that the insert names carry.
		/// </summary>
		public const string RibbonItem_Home_Cells_DeleteCommandGroup = "RibbonItem_Home_Cells_DeleteCommandGroup";
		public const string RibbonItem_Home_Cells_DeleteSheetRows = "RibbonItem_Home_Cells_DeleteSheetRows";
		public const string RibbonItem_Home_Cells_DeleteSheetColumns = "RibbonItem_Home_Cells_DeleteSheetColumns";
		public const string RibbonItem_Home_Cells_DeleteTableRows = "RibbonItem_Home_Cells_DeleteTableRows";
		public const string RibbonItem_Home_Cells_DeleteTableColumns = "RibbonItem_Home_Cells_DeleteTableColumns";
		public const string RibbonItem_Home_Cells_DeleteSheet = "RibbonItem_Home_Cells_DeleteSheet";
		/// <summary>
		/// The Format command group mixes several kinds of entries. It holds row and column sizing
		/// items, a nested HideUnhide command group, sheet items (rename, move or copy, tab color)
		/// and protection items (ProtectSheet, LockCell), ending with FormatCells.
		/// </summary>
		public const string RibbonItem_Home_Cells_FormatCommandGroup = "RibbonItem_Home_Cells_FormatCommandGroup";
		public const string RibbonItem_Home_Cells_RowHeight = "RibbonItem_Home_Cells_RowHeight";
		public const string RibbonItem_Home_Cells_AutoFitRowHeight = "RibbonItem_Home_Cells_AutoFitRowHeight";
		public const string RibbonItem_Home_Cells_ColumnWidth = "RibbonItem_Home_Cells_ColumnWidth";
		public const string RibbonItem_Home_Cells_AutoFitColumnWidth = "RibbonItem_Home_Cells_AutoFitColumnWidth";
		public const string RibbonItem_Home_Cells_DefaultWidth = "RibbonItem_Home_Cells_DefaultWidth";
		/// <summary>
		/// HideUnhide lists three hide entries and three unhide entries, covering rows, columns and
		/// sheet in the same order.
		/// </summary>
		public const string RibbonItem_Home_Cells_HideUnhideCommandGroup = "RibbonItem_Home_Cells_HideUnhideCommandGroup";
		public const string RibbonItem_Home_Cells_HideRows = "RibbonItem_Home_Cells_HideRows";
		public const string RibbonItem_Home_Cells_HideColumns = "RibbonItem_Home_Cells_HideColumns";
		public const string RibbonItem_Home_Cells_HideSheet = "RibbonItem_Home_Cells_HideSheet";
		public const string RibbonItem_Home_Cells_UnhideRows = "RibbonItem_Home_Cells_UnhideRows";
		public const string RibbonItem_Home_Cells_UnhideColumns = "RibbonItem_Home_Cells_UnhideColumns";
		public const string RibbonItem_Home_Cells_UnhideSheet = "RibbonItem_Home_Cells_UnhideSheet";
		/// <summary>
		/// Rename, move or copy, and tab color are sheet-level items. They still carry the
		/// Home_Cells segments because they are declared after the hide and unhide entries within
		/// the Format set.
		/// </summary>
		public const string RibbonItem_Home_Cells_RenameSheet = "RibbonItem_Home_Cells_RenameSheet";
		public const string RibbonItem_Home_Cells_MoveorCopySheet = "RibbonItem_Home_Cells_MoveorCopySheet";
		public const string RibbonItem_Home_Cells_TabColor = "RibbonItem_Home_Cells_TabColor";
		/// <summary>
		/// ProtectSheet is the counterpart of RibbonItem_Review_Changes_UnprotectSheet, but the two
		/// names have different page and group segments.
		/// </summary>
		public const string RibbonItem_Home_Cells_ProtectSheet = "RibbonItem_Home_Cells_ProtectSheet";
		public const string RibbonItem_Home_Cells_LockCell = "RibbonItem_Home_Cells_LockCell";
		public const string RibbonItem_Home_Cells_FormatCells = "RibbonItem_Home_Cells_FormatCells";
		/// <summary>
		/// AutoSum lists five functions: Sum, Average, CountNumbers, Max and Min. The Formulas page
		/// has its own AutoSumCommandGroup constant with a different string, so each can be
		/// targeted separately.
		/// </summary>
		public const string RibbonItem_Home_Editing_AutoSumCommandGroup = "RibbonItem_Home_Editing_AutoSumCommandGroup";
		public const string RibbonItem_Home_Editing_Sum = "RibbonItem_Home_Editing_Sum";
		public const string RibbonItem_Home_Editing_Average = "RibbonItem_Home_Editing_Average";
		public const string RibbonItem_Home_Editing_CountNumbers = "RibbonItem_Home_Editing_CountNumbers";
		public const string RibbonItem_Home_Editing_Max = "RibbonItem_Home_Editing_Max";
		public const string RibbonItem_Home_Editing_Min = "RibbonItem_Home_Editing_Min";
		/// <summary>
		/// Fill lists four directions, in the order down, right, up and left.
		/// </summary>
		public const string RibbonItem_Home_Editing_FillCommandGroup = "RibbonItem_Home_Editing_FillCommandGroup";
		public const string RibbonItem_Home_Editing_FillDown = "RibbonItem_Home_Editing_FillDown";
		public const string RibbonItem_Home_Editing_FillRight = "RibbonItem_Home_Editing_FillRight";
		public const string RibbonItem_Home_Editing_FillUp = "RibbonItem_Home_Editing_FillUp";
		public const string RibbonItem_Home_Editing_FillLeft = "RibbonItem_Home_Editing_FillLeft";
		/// <summary>
		/// ClearCommandGroup is followed by five Clear items and RemoveHyperlinks.
		/// RibbonItem_Home_Editing_Clear further down is a separate constant declared in the sort
		/// and filter set, not in this one.
		/// </summary>
		public const string RibbonItem_Home_Editing_ClearCommandGroup = "RibbonItem_Home_Editing_ClearCommandGroup";
		public const string RibbonItem_Home_Editing_ClearAll = "RibbonItem_Home_Editing_ClearAll";
		public const string RibbonItem_Home_Editing_ClearFormats = "RibbonItem_Home_Editing_ClearFormats";
		public const string RibbonItem_Home_Editing_ClearContents = "RibbonItem_Home_Editing_ClearContents";
		public const string RibbonItem_Home_Editing_ClearComments = "RibbonItem_Home_Editing_ClearComments";
		public const string RibbonItem_Home_Editing_ClearHyperlinks = "RibbonItem_Home_Editing_ClearHyperlinks";
		public const string RibbonItem_Home_Editing_RemoveHyperlinks = "RibbonItem_Home_Editing_RemoveHyperlinks";
		/// <summary>
		/// SortFilter lists SortAtoZ, SortZtoA, Filter, Clear and Reapply. Clear is a bare item
		/// segment here, and it differs from ClearAll and the other Clear items only in the text
		/// after the last underscore.
		/// </summary>
		public const string RibbonItem_Home_Editing_SortFilterCommandGroup = "RibbonItem_Home_Editing_SortFilterCommandGroup";
		public const string RibbonItem_Home_Editing_SortAtoZ = "RibbonItem_Home_Editing_SortAtoZ";
		public const string RibbonItem_Home_Editing_SortZtoA = "RibbonItem_Home_Editing_SortZtoA";
		public const string RibbonItem_Home_Editing_Filter = "RibbonItem_Home_Editing_Filter";
		public const string RibbonItem_Home_Editing_Clear = "RibbonItem_Home_Editing_Clear";
		public const string RibbonItem_Home_Editing_Reapply = "RibbonItem_Home_Editing_Reapply";
		/// <summary>
		/// FindSelect lists Find and Replace, then five entries: Formulas, Comments,
		/// ConditionalFormatting, Constants and DataValidation.
		/// RibbonItem_Home_Editing_DataValidation and RibbonItem_Data_DataTools_DataValidation are
		/// different strings, kept apart by their page and group segments.
		/// </summary>
		public const string RibbonItem_Home_Editing_FindSelectCommandGroup = "RibbonItem_Home_Editing_FindSelectCommandGroup";
		public const string RibbonItem_Home_Editing_Find = "RibbonItem_Home_Editing_Find";
		public const string RibbonItem_Home_Editing_Replace = "RibbonItem_Home_Editing_Replace";
		public const string RibbonItem_Home_Editing_Formulas = "RibbonItem_Home_Editing_Formulas";
		public const string RibbonItem_Home_Editing_Comments = "RibbonItem_Home_Editing_Comments";
		public const string RibbonItem_Home_Editing_ConditionalFormatting = "RibbonItem_Home_Editing_ConditionalFormatting";
		public const string RibbonItem_Home_Editing_Constants = "RibbonItem_Home_Editing_Constants";
		public const string RibbonItem_Home_Editing_DataValidation = "RibbonItem_Home_Editing_DataValidation";
		/// <summary>
		/// The two Tables items come first among the Insert items, before the chart families.
		/// </summary>
		public const string RibbonItem_Insert_Tables_PivotTable = "RibbonItem_Insert_Tables_PivotTable";
		public const string RibbonItem_Insert_Tables_Table = "RibbonItem_Insert_Tables_Table";
		/// <summary>
		/// Each chart family follows one pattern: a CommandGroup, a Gallery, then one or more
		/// GalleryGroup names, each followed by its chart types. Column, for example, has five
		/// gallery groups: 2D, 3D, Cylinder, Cone and Pyramid.
		/// </summary>
		public const string RibbonItem_Insert_Charts_ColumnCommandGroup = "RibbonItem_Insert_Charts_ColumnCommandGroup";
		public const string RibbonItem_Insert_Charts_ColumnGallery = "RibbonItem_Insert_Charts_ColumnGallery";
		public const string RibbonItem_Insert_Charts_2DColumnGalleryGroup = "RibbonItem_Insert_Charts_2DColumnGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredColumn = "RibbonItem_Insert_Charts_ClusteredColumn";
		public const string RibbonItem_Insert_Charts_StackedColumn = "RibbonItem_Insert_Charts_StackedColumn";
		public const string RibbonItem_Insert_Charts_100StackedColumn = "RibbonItem_Insert_Charts_100StackedColumn";
		/// <summary>
		/// The 3D column group has four types. The 3D stacked variants add an in3D suffix rather
		/// than a 3D prefix, as in StackedColumnin3D.
		/// </summary>
		public const string RibbonItem_Insert_Charts_3DColumnGalleryGroup = "RibbonItem_Insert_Charts_3DColumnGalleryGroup";
		public const string RibbonItem_Insert_Charts_3DClusteredColumn = "RibbonItem_Insert_Charts_3DClusteredColumn";
		public const string RibbonItem_Insert_Charts_StackedColumnin3D = "RibbonItem_Insert_Charts_StackedColumnin3D";
		public const string RibbonItem_Insert_Charts_100StackedColumnin3D = "RibbonItem_Insert_Charts_100StackedColumnin3D";
		public const string RibbonItem_Insert_Charts_3DColumn = "RibbonItem_Insert_Charts_3DColumn";
		/// <summary>
		/// Column and bar both have Cylinder, Cone and Pyramid gallery groups. Bar's item segments
		/// add Horizontal, as in ClusteredHorizontalCylinder, while column's do not, which keeps
		/// every item name unique within Insert_Charts.
		/// </summary>
		public const string RibbonItem_Insert_Charts_ColumnCylinderGalleryGroup = "RibbonItem_Insert_Charts_ColumnCylinderGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredCylinder = "RibbonItem_Insert_Charts_ClusteredCylinder";
		public const string RibbonItem_Insert_Charts_StackedCylinder = "RibbonItem_Insert_Charts_StackedCylinder";
		public const string RibbonItem_Insert_Charts_100StackedCylinder = "RibbonItem_Insert_Charts_100StackedCylinder";
		public const string RibbonItem_Insert_Charts_3DCylinder = "RibbonItem_Insert_Charts_3DCylinder";
		public const string RibbonItem_Insert_Charts_ColumnConeGalleryGroup = "RibbonItem_Insert_Charts_ColumnConeGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredCone = "RibbonItem_Insert_Charts_ClusteredCone";
		public const string RibbonItem_Insert_Charts_StackedCone = "RibbonItem_Insert_Charts_StackedCone";
		public const string RibbonItem_Insert_Charts_100StackedCone = "RibbonItem_Insert_Charts_100StackedCone";
		public const string RibbonItem_Insert_Charts_3DCone = "RibbonItem_Insert_Charts_3DCone";
		public const string RibbonItem_Insert_Charts_ColumnPyramidGalleryGroup = "RibbonItem_Insert_Charts_ColumnPyramidGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredPyramid = "RibbonItem_Insert_Charts_ClusteredPyramid";
		public const string RibbonItem_Insert_Charts_StackedPyramid = "RibbonItem_Insert_Charts_StackedPyramid";
		public const string RibbonItem_Insert_Charts_100StackedPyramid = "RibbonItem_Insert_Charts_100StackedPyramid";
		public const string RibbonItem_Insert_Charts_3DPyramid = "RibbonItem_Insert_Charts_3DPyramid";
		/// <summary>
		/// Line has a 2D gallery group with six types, three plain and three with markers, and a 3D
		/// gallery group with one.
		/// </summary>
		public const string RibbonItem_Insert_Charts_LineCommandGroup = "RibbonItem_Insert_Charts_LineCommandGroup";
		public const string RibbonItem_Insert_Charts_LineGallery = "RibbonItem_Insert_Charts_LineGallery";
		public const string RibbonItem_Insert_Charts_2DLineGalleryGroup = "RibbonItem_Insert_Charts_2DLineGalleryGroup";
		public const string RibbonItem_Insert_Charts_Line = "RibbonItem_Insert_Charts_Line";
		public const string RibbonItem_Insert_Charts_StackedLine = "RibbonItem_Insert_Charts_StackedLine";
		public const string RibbonItem_Insert_Charts_100Stackedline = "RibbonItem_Insert_Charts_100Stackedline";
		public const string RibbonItem_Insert_Charts_LinewithMarkers = "RibbonItem_Insert_Charts_LinewithMarkers";
		public const string RibbonItem_Insert_Charts_StackedLinewithMarkers = "RibbonItem_Insert_Charts_StackedLinewithMarkers";
		public const string RibbonItem_Insert_Charts_100StackedLinewithMarkers = "RibbonItem_Insert_Charts_100StackedLinewithMarkers";
		public const string RibbonItem_Insert_Charts_3DLineGalleryGroup = "RibbonItem_Insert_Charts_3DLineGalleryGroup";
		public const string RibbonItem_Insert_Charts_3DLine = "RibbonItem_Insert_Charts_3DLine";
		/// <summary>
		/// Pie's gallery holds three gallery groups (2D, 3D and doughnut) with two types each.
		/// </summary>
		public const string RibbonItem_Insert_Charts_PieCommandGroup = "RibbonItem_Insert_Charts_PieCommandGroup";
		public const string RibbonItem_Insert_Charts_PieGallery = "RibbonItem_Insert_Charts_PieGallery";
		public const string RibbonItem_Insert_Charts_2DPieGalleryGroup = "RibbonItem_Insert_Charts_2DPieGalleryGroup";
		public const string RibbonItem_Insert_Charts_Pie = "RibbonItem_Insert_Charts_Pie";
		public const string RibbonItem_Insert_Charts_ExplodedPie = "RibbonItem_Insert_Charts_ExplodedPie";
		public const string RibbonItem_Insert_Charts_3DPieGalleryGroup = "RibbonItem_Insert_Charts_3DPieGalleryGroup";
		public const string RibbonItem_Insert_Charts_Piein3D = "RibbonItem_Insert_Charts_Piein3D";
		public const string RibbonItem_Insert_Charts_Explodedpiein3D = "RibbonItem_Insert_Charts_Explodedpiein3D";
		public const string RibbonItem_Insert_Charts_DoughnutGalleryGroup = "RibbonItem_Insert_Charts_DoughnutGalleryGroup";
		public const string RibbonItem_Insert_Charts_Doughnut = "RibbonItem_Insert_Charts_Doughnut";
		public const string RibbonItem_Insert_Charts_ExplodedDoughnut = "RibbonItem_Insert_Charts_ExplodedDoughnut";
		/// <summary>
		/// Bar mirrors column's structure: 2D and 3D groups with three types each, then Cylinder,
		/// Cone and Pyramid groups.
		/// </summary>
		public const string RibbonItem_Insert_Charts_BarCommandGroup = "RibbonItem_Insert_Charts_BarCommandGroup";
		public const string RibbonItem_Insert_Charts_BarGallery = "RibbonItem_Insert_Charts_BarGallery";
		public const string RibbonItem_Insert_Charts_2DBarGalleryGroup = "RibbonItem_Insert_Charts_2DBarGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredBar = "RibbonItem_Insert_Charts_ClusteredBar";
		public const string RibbonItem_Insert_Charts_StackedBar = "RibbonItem_Insert_Charts_StackedBar";
		public const string RibbonItem_Insert_Charts_100StackedBar = "RibbonItem_Insert_Charts_100StackedBar";
		public const string RibbonItem_Insert_Charts_3DBarGalleryGroup = "RibbonItem_Insert_Charts_3DBarGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredBarin3D = "RibbonItem_Insert_Charts_ClusteredBarin3D";
		public const string RibbonItem_Insert_Charts_StackedBarin3D = "RibbonItem_Insert_Charts_StackedBarin3D";
		public const string RibbonItem_Insert_Charts_100StackedBarin3D = "RibbonItem_Insert_Charts_100StackedBarin3D";
		public const string RibbonItem_Insert_Charts_BarCylinderGalleryGroup = "RibbonItem_Insert_Charts_BarCylinderGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredHorizontalCylinder = "RibbonItem_Insert_Charts_ClusteredHorizontalCylinder";
		public const string RibbonItem_Insert_Charts_StackedHorizontalCylinder = "RibbonItem_Insert_Charts_StackedHorizontalCylinder";
		public const string RibbonItem_Insert_Charts_100StackedHorizontalCylinder = "RibbonItem_Insert_Charts_100StackedHorizontalCylinder";
		public const string RibbonItem_Insert_Charts_BarConeGalleryGroup = "RibbonItem_Insert_Charts_BarConeGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredHorizontalCone = "RibbonItem_Insert_Charts_ClusteredHorizontalCone";
		public const string RibbonItem_Insert_Charts_StackedHorizontalCone = "RibbonItem_Insert_Charts_StackedHorizontalCone";
		public const string RibbonItem_Insert_Charts_100StackedHorizontalCone = "RibbonItem_Insert_Charts_100StackedHorizontalCone";
		public const string RibbonItem_Insert_Charts_BarPyramidGalleryGroup = "RibbonItem_Insert_Charts_BarPyramidGalleryGroup";
		public const string RibbonItem_Insert_Charts_ClusteredHorizontalPyramid = "RibbonItem_Insert_Charts_ClusteredHorizontalPyramid";
		public const string RibbonItem_Insert_Charts_StackedHorizontalPyramid = "RibbonItem_Insert_Charts_StackedHorizontalPyramid";
		public const string RibbonItem_Insert_Charts_100StackedHorizontalPyramid = "RibbonItem_Insert_Charts_100StackedHorizontalPyramid";
		/// <summary>
		/// Area has 2D and 3D gallery groups with three types each.
		/// </summary>
		public const string RibbonItem_Insert_Charts_AreaCommandGroup = "RibbonItem_Insert_Charts_AreaCommandGroup";
		public const string RibbonItem_Insert_Charts_AreaGallery = "RibbonItem_Insert_Charts_AreaGallery";
		public const string RibbonItem_Insert_Charts_2DAreaGalleryGroup = "RibbonItem_Insert_Charts_2DAreaGalleryGroup";
		public const string RibbonItem_Insert_Charts_Area = "RibbonItem_Insert_Charts_Area";
		public const string RibbonItem_Insert_Charts_StackedArea = "RibbonItem_Insert_Charts_StackedArea";
		public const string RibbonItem_Insert_Charts_100StackedArea = "RibbonItem_Insert_Charts_100StackedArea";
		public const string RibbonItem_Insert_Charts_3DAreaGalleryGroup = "RibbonItem_Insert_Charts_3DAreaGalleryGroup";
		public const string RibbonItem_Insert_Charts_3DArea = "RibbonItem_Insert_Charts_3DArea";
		public const string RibbonItem_Insert_Charts_StackedAreain3D = "RibbonItem_Insert_Charts_StackedAreain3D";
		public const string RibbonItem_Insert_Charts_100StackedAreain3D = "RibbonItem_Insert_Charts_100StackedAreain3D";
		/// <summary>
		/// The Scatter command's gallery holds a scatter gallery group with five types and a bubble
		/// gallery group with two.
		/// </summary>
		public const string RibbonItem_Insert_Charts_ScatterCommandGroup = "RibbonItem_Insert_Charts_ScatterCommandGroup";
		public const string RibbonItem_Insert_Charts_ScatterGallery = "RibbonItem_Insert_Charts_ScatterGallery";
		public const string RibbonItem_Insert_Charts_ScatterGalleryGroup = "RibbonItem_Insert_Charts_ScatterGalleryGroup";
		public const string RibbonItem_Insert_Charts_ScatterwithonlyMarkers = "RibbonItem_Insert_Charts_ScatterwithonlyMarkers";
		public const string RibbonItem_Insert_Charts_ScatterwithSmoothLinesandMarkers = "RibbonItem_Insert_Charts_ScatterwithSmoothLinesandMarkers";
		public const string RibbonItem_Insert_Charts_ScatterwithSmoothLines = "RibbonItem_Insert_Charts_ScatterwithSmoothLines";
		public const string RibbonItem_Insert_Charts_ScatterwithStraightLinesandMarkers = "RibbonItem_Insert_Charts_ScatterwithStraightLinesandMarkers";
		public const string RibbonItem_Insert_Charts_ScatterwithStraightLines = "RibbonItem_Insert_Charts_ScatterwithStraightLines";
		public const string RibbonItem_Insert_Charts_BubbleGalleryGroup = "RibbonItem_Insert_Charts_BubbleGalleryGroup";
		public const string RibbonItem_Insert_Charts_Bubble = "RibbonItem_Insert_Charts_Bubble";
		public const string RibbonItem_Insert_Charts_Bubblewitha3Deffect = "RibbonItem_Insert_Charts_Bubblewitha3Deffect";
		/// <summary>
		/// OtherCharts gathers the stock and radar gallery groups, with four stock types and three
		/// radar types.
		/// </summary>
		public const string RibbonItem_Insert_Charts_OtherChartsCommandGroup = "RibbonItem_Insert_Charts_OtherChartsCommandGroup";
		public const string RibbonItem_Insert_Charts_OtherChartsGallery = "RibbonItem_Insert_Charts_OtherChartsGallery";
		public const string RibbonItem_Insert_Charts_StockGalleryGroup = "RibbonItem_Insert_Charts_StockGalleryGroup";
		public const string RibbonItem_Insert_Charts_HighLowClose = "RibbonItem_Insert_Charts_HighLowClose";
		public const string RibbonItem_Insert_Charts_OpenHighLowClose = "RibbonItem_Insert_Charts_OpenHighLowClose";
		public const string RibbonItem_Insert_Charts_VolumeHighLowClose = "RibbonItem_Insert_Charts_VolumeHighLowClose";
		public const string RibbonItem_Insert_Charts_VolumeOpenHighLowClose = "RibbonItem_Insert_Charts_VolumeOpenHighLowClose";
		public const string RibbonItem_Insert_Charts_RadarGalleryGroup = "RibbonItem_Insert_Charts_RadarGalleryGroup";
		public const string RibbonItem_Insert_Charts_Radar = "RibbonItem_Insert_Charts_Radar";
		public const string RibbonItem_Insert_Charts_RadarwithMarkers = "RibbonItem_Insert_Charts_RadarwithMarkers";
		public const string RibbonItem_Insert_Charts_FilledRadar = "RibbonItem_Insert_Charts_FilledRadar";
		/// <summary>
		/// The last three Insert items each sit alone in their group: Picture, Hyperlink and
		/// Symbol.
		/// </summary>
		public const string RibbonItem_Insert_Illustrations_Picture = "RibbonItem_Insert_Illustrations_Picture";
		public const string RibbonItem_Insert_Links_Hyperlink = "RibbonItem_Insert_Links_Hyperlink";
		public const string RibbonItem_Insert_Symbols_Symbol = "RibbonItem_Insert_Symbols_Symbol";
		/// <summary>
		/// PageSetup holds four command groups. Margins has three presets plus CustomMargins,
		/// Orientation has two entries, Size has a list and MorePaperSizes, and PrintArea has set,
		/// clear and add. PrintTitles is a standalone item.
		/// </summary>
		public const string RibbonItem_PageLayout_PageSetup_MarginsCommandGroup = "RibbonItem_PageLayout_PageSetup_MarginsCommandGroup";
		public const string RibbonItem_PageLayout_PageSetup_NormalMargins = "RibbonItem_PageLayout_PageSetup_NormalMargins";
		public const string RibbonItem_PageLayout_PageSetup_WideMargins = "RibbonItem_PageLayout_PageSetup_WideMargins";
		public const string RibbonItem_PageLayout_PageSetup_NarrowMargins = "RibbonItem_PageLayout_PageSetup_NarrowMargins";
		public const string RibbonItem_PageLayout_PageSetup_CustomMargins = "RibbonItem_PageLayout_PageSetup_CustomMargins";
		public const string RibbonItem_PageLayout_PageSetup_OrientationCommandGroup = "RibbonItem_PageLayout_PageSetup_OrientationCommandGroup";
		public const string RibbonItem_PageLayout_PageSetup_Portrait = "RibbonItem_PageLayout_PageSetup_Portrait";
		public const string RibbonItem_PageLayout_PageSetup_Landscape = "RibbonItem_PageLayout_PageSetup_Landscape";
		public const string RibbonItem_PageLayout_PageSetup_SizeCommandGroup = "RibbonItem_PageLayout_PageSetup_SizeCommandGroup";
		public const string RibbonItem_PageLayout_PageSetup_SizeList = "RibbonItem_PageLayout_PageSetup_SizeList";
		public const string RibbonItem_PageLayout_PageSetup_MorePaperSizes = "RibbonItem_PageLayout_PageSetup_MorePaperSizes";
		public const string RibbonItem_PageLayout_PageSetup_PrintAreaCommandGroup = "RibbonItem_PageLayout_PageSetup_PrintAreaCommandGroup";
		public const string RibbonItem_PageLayout_PageSetup_SetPrintArea = "RibbonItem_PageLayout_PageSetup_SetPrintArea";
		public const string RibbonItem_PageLayout_PageSetup_ClearPrintArea = "RibbonItem_PageLayout_PageSetup_ClearPrintArea";
		public const string RibbonItem_PageLayout_PageSetup_AddToPrintArea = "RibbonItem_PageLayout_PageSetup_AddToPrintArea";
		public const string RibbonItem_PageLayout_PageSetup_PrintTitles = "RibbonItem_PageLayout_PageSetup_PrintTitles";
		/// <summary>
		/// Show and Print each hold Gridlines and Headings items. The pairs differ only in the
		/// group segment.
		/// </summary>
		public const string RibbonItem_PageLayout_Show_Gridlines = "RibbonItem_PageLayout_Show_Gridlines";
		public const string RibbonItem_PageLayout_Show_Headings = "RibbonItem_PageLayout_Show_Headings";
		public const string RibbonItem_PageLayout_Print_Gridlines = "RibbonItem_PageLayout_Print_Gridlines";
		public const string RibbonItem_PageLayout_Print_Headings = "RibbonItem_PageLayout_Print_Headings";
		/// <summary>
		/// Arrange splits into two command groups, each a pair: forward and front, then backward
		/// and back. Each command group's first member repeats its name without the CommandGroup
		/// suffix.
		/// </summary>
		public const string RibbonItem_PageLayout_Arrange_BringForwardCommandGroup = "RibbonItem_PageLayout_Arrange_BringForwardCommandGroup";
		public const string RibbonItem_PageLayout_Arrange_BringForward = "RibbonItem_PageLayout_Arrange_BringForward";
		public const string RibbonItem_PageLayout_Arrange_BringtoFront = "RibbonItem_PageLayout_Arrange_BringtoFront";
		public const string RibbonItem_PageLayout_Arrange_SendBackwardCommandGroup = "RibbonItem_PageLayout_Arrange_SendBackwardCommandGroup";
		public const string RibbonItem_PageLayout_Arrange_SendBackward = "RibbonItem_PageLayout_Arrange_SendBackward";
		public const string RibbonItem_PageLayout_Arrange_SendtoBack = "RibbonItem_PageLayout_Arrange_SendtoBack";
		/// <summary>
		/// These are thirteen function-category command groups, including More, which by order
		/// precedes Statistical, Engineering, Information, Compatibility and Web. None is followed
		/// here by function-level item names.
		/// </summary>
		public const string RibbonItem_Formulas_FunctionLibrary_AutoSumCommandGroup = "RibbonItem_Formulas_FunctionLibrary_AutoSumCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_FinancialCommandGroup = "RibbonItem_Formulas_FunctionLibrary_FinancialCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_LogicalCommandGroup = "RibbonItem_Formulas_FunctionLibrary_LogicalCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_TextCommandGroup = "RibbonItem_Formulas_FunctionLibrary_TextCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_DateTimeCommandGroup = "RibbonItem_Formulas_FunctionLibrary_DateTimeCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_LookupReferenceCommandGroup = "RibbonItem_Formulas_FunctionLibrary_LookupReferenceCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_MathTrigCommandGroup = "RibbonItem_Formulas_FunctionLibrary_MathTrigCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_MoreCommandGroup = "RibbonItem_Formulas_FunctionLibrary_MoreCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_StatisticalCommandGroup = "RibbonItem_Formulas_FunctionLibrary_StatisticalCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_EngineeringCommandGroup = "RibbonItem_Formulas_FunctionLibrary_EngineeringCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_InformationCommandGroup = "RibbonItem_Formulas_FunctionLibrary_InformationCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_CompatibilityCommandGroup = "RibbonItem_Formulas_FunctionLibrary_CompatibilityCommandGroup";
		public const string RibbonItem_Formulas_FunctionLibrary_WebCommandGroup = "RibbonItem_Formulas_FunctionLibrary_WebCommandGroup";
		/// <summary>
		/// DefinedNames holds NameManager, DefineName, a UseInFormula command group and
		/// CreatefromSelection.
		/// </summary>
		public const string RibbonItem_Formulas_DefinedNames_NameManager = "RibbonItem_Formulas_DefinedNames_NameManager";
		public const string RibbonItem_Formulas_DefinedNames_DefineName = "RibbonItem_Formulas_DefinedNames_DefineName";
		public const string RibbonItem_Formulas_DefinedNames_UseInFormulaCommandGroup = "RibbonItem_Formulas_DefinedNames_UseInFormulaCommandGroup";
		public const string RibbonItem_Formulas_DefinedNames_CreatefromSelection = "RibbonItem_Formulas_DefinedNames_CreatefromSelection";
		/// <summary>
		/// FormulaAuditing's single item toggles formula display.
		/// </summary>
		public const string RibbonItem_Formulas_FormulaAuditing_ShowFormulas = "RibbonItem_Formulas_FormulaAuditing_ShowFormulas";
		/// <summary>
		/// The calculation options command group holds two modes, Automatic and Manual.
		/// CalculateNow and CalculateSheet follow it as standalone items.
		/// </summary>
		public const string RibbonItem_Formulas_Calculation_CalculationOptionsCommandGroup = "RibbonItem_Formulas_Calculation_CalculationOptionsCommandGroup";
		public const string RibbonItem_Formulas_Calculation_Automatic = "RibbonItem_Formulas_Calculation_Automatic";
		public const string RibbonItem_Formulas_Calculation_Manual = "RibbonItem_Formulas_Calculation_Manual";
		public const string RibbonItem_Formulas_Calculation_CalculateNow = "RibbonItem_Formulas_Calculation_CalculateNow";
		public const string RibbonItem_Formulas_Calculation_CalculateSheet = "RibbonItem_Formulas_Calculation_CalculateSheet";
		/// <summary>
		/// DataValidationCommandGroup is followed by DataValidation, CircleInvalidData and
		/// ClearValidationCircles.
		/// </summary>
		public const string RibbonItem_Data_DataTools_DataValidationCommandGroup = "RibbonItem_Data_DataTools_DataValidationCommandGroup";
		public const string RibbonItem_Data_DataTools_DataValidation = "RibbonItem_Data_DataTools_DataValidation";
		public const string RibbonItem_Data_DataTools_CircleInvalidData = "RibbonItem_Data_DataTools_CircleInvalidData";
		public const string RibbonItem_Data_DataTools_ClearValidationCircles = "RibbonItem_Data_DataTools_ClearValidationCircles";
		/// <summary>
		/// Outline has a Group command group (Group, AutoOutline) and an Ungroup command group
		/// (Ungroup, ClearOutline), then Subtotal, ShowDetail and HideDetail.
		/// RibbonItem_Data_Outline_Ungroup and RibbonItem_PivotTableToolsAnalyze_Group_Ungroup
		/// share the item segment but differ in page and group.
		/// </summary>
		public const string RibbonItem_Data_Outline_GroupCommandGroup = "RibbonItem_Data_Outline_GroupCommandGroup";
		public const string RibbonItem_Data_Outline_Group = "RibbonItem_Data_Outline_Group";
		public const string RibbonItem_Data_Outline_AutoOutline = "RibbonItem_Data_Outline_AutoOutline";
		public const string RibbonItem_Data_Outline_UngroupCommandGroup = "RibbonItem_Data_Outline_UngroupCommandGroup";
		public const string RibbonItem_Data_Outline_Ungroup = "RibbonItem_Data_Outline_Ungroup";
		public const string RibbonItem_Data_Outline_ClearOutline = "RibbonItem_Data_Outline_ClearOutline";
		/// <summary>
		/// Subtotal, ShowDetail and HideDetail follow the Ungroup set but belong to neither command
		/// group by name.
		/// </summary>
		public const string RibbonItem_Data_Outline_Subtotal = "RibbonItem_Data_Outline_Subtotal";
		public const string RibbonItem_Data_Outline_ShowDetail = "RibbonItem_Data_Outline_ShowDetail";
		public const string RibbonItem_Data_Outline_HideDetail = "RibbonItem_Data_Outline_HideDetail";
		/// <summary>
		/// Comments holds four items: new, edit, delete and show or hide. The item segment Delete
		/// is a bare verb, and only the Comments group segment ties it to comments.
		/// </summary>
		public const string RibbonItem_Review_Comments_NewComment = "RibbonItem_Review_Comments_NewComment";
		public const string RibbonItem_Review_Comments_EditComment = "RibbonItem_Review_Comments_EditComment";
		public const string RibbonItem_Review_Comments_Delete = "RibbonItem_Review_Comments_Delete";
		public const string RibbonItem_Review_Comments_ShowHideComment = "RibbonItem_Review_Comments_ShowHideComment";
		/// <summary>
		/// Changes holds unprotect sheet, protect and unprotect workbook, and the edit ranges
		/// permission item.
		/// </summary>
		public const string RibbonItem_Review_Changes_UnprotectSheet = "RibbonItem_Review_Changes_UnprotectSheet";
		public const string RibbonItem_Review_Changes_ProtectWorkbook = "RibbonItem_Review_Changes_ProtectWorkbook";
		public const string RibbonItem_Review_Changes_UnprotectWorkbook = "RibbonItem_Review_Changes_UnprotectWorkbook";
		public const string RibbonItem_Review_Changes_AllowUserstoEditRanges = "RibbonItem_Review_Changes_AllowUserstoEditRanges";
		/// <summary>
		/// Zoom holds four items: the zoom control, zoom out, zoom in and a 100 percent reset.
		/// </summary>
		public const string RibbonItem_View_Zoom_Zoom = "RibbonItem_View_Zoom_Zoom";
		public const string RibbonItem_View_Zoom_ZoomOut = "RibbonItem_View_Zoom_ZoomOut";
		public const string RibbonItem_View_Zoom_ZoomIn = "RibbonItem_View_Zoom_ZoomIn";
		public const string RibbonItem_View_Zoom_100Percent = "RibbonItem_View_Zoom_100Percent";
		/// <summary>
		/// The freeze panes command group holds FreezePanes, UnfreezePanes, FreezeTopRow and
		/// FreezeFirstColumn.
		/// </summary>
		public const string RibbonItem_View_Window_FreezePanesCommandGroup = "RibbonItem_View_Window_FreezePanesCommandGroup";
		public const string RibbonItem_View_Window_FreezePanes = "RibbonItem_View_Window_FreezePanes";
		public const string RibbonItem_View_Window_UnfreezePanes = "RibbonItem_View_Window_UnfreezePanes";
		public const string RibbonItem_View_Window_FreezeTopRow = "RibbonItem_View_Window_FreezeTopRow";
		public const string RibbonItem_View_Window_FreezeFirstColumn = "RibbonItem_View_Window_FreezeFirstColumn";
		/// <summary>
		/// Chart design items are mostly single entries. The exceptions are two item and gallery
		/// pairs, LayoutPreset with LayoutPresetGallery and ChartStyles with ChartStylesGallery.
		/// </summary>
		public const string RibbonItem_ChartToolsDesign_Type_ChangeChartType = "RibbonItem_ChartToolsDesign_Type_ChangeChartType";
		public const string RibbonItem_ChartToolsDesign_Data_SwitchRowColumn = "RibbonItem_ChartToolsDesign_Data_SwitchRowColumn";
		public const string RibbonItem_ChartToolsDesign_Data_SelectData = "RibbonItem_ChartToolsDesign_Data_SelectData";
		public const string RibbonItem_ChartToolsDesign_ChartLayouts_LayoutPreset = "RibbonItem_ChartToolsDesign_ChartLayouts_LayoutPreset";
		public const string RibbonItem_ChartToolsDesign_ChartLayouts_LayoutPresetGallery = "RibbonItem_ChartToolsDesign_ChartLayouts_LayoutPresetGallery";
		public const string RibbonItem_ChartToolsDesign_ChartStyles_ChartStyles = "RibbonItem_ChartToolsDesign_ChartStyles_ChartStyles";
		public const string RibbonItem_ChartToolsDesign_ChartStyles_ChartStylesGallery = "RibbonItem_ChartToolsDesign_ChartStyles_ChartStylesGallery";
		public const string RibbonItem_ChartToolsDesign_Location_MoveChart = "RibbonItem_ChartToolsDesign_Location_MoveChart";
		/// <summary>
		/// The chart title set follows the label pattern: CommandGroup, Gallery, GalleryGroup, then
		/// the options. Its options are ChartTitleNone, CenteredOverlayTitle and AboveChart.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Labels_ChartTitleCommandGroup = "RibbonItem_ChartToolsLayout_Labels_ChartTitleCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_ChartTitleGallery = "RibbonItem_ChartToolsLayout_Labels_ChartTitleGallery";
		public const string RibbonItem_ChartToolsLayout_Labels_ChartTitleGalleryGroup = "RibbonItem_ChartToolsLayout_Labels_ChartTitleGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_ChartTitleNone = "RibbonItem_ChartToolsLayout_Labels_ChartTitleNone";
		public const string RibbonItem_ChartToolsLayout_Labels_CenteredOverlayTitle = "RibbonItem_ChartToolsLayout_Labels_CenteredOverlayTitle";
		public const string RibbonItem_ChartToolsLayout_Labels_AboveChart = "RibbonItem_ChartToolsLayout_Labels_AboveChart";
		/// <summary>
		/// AxisTitlesCommandGroup wraps two inner command groups, primary horizontal and primary
		/// vertical, each with its own gallery and gallery group. Their None entries differ in
		/// name, HorizontalAxisTitleNone and VerticalAxisTitleNone, which keeps them unique within
		/// the group.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Labels_AxisTitlesCommandGroup = "RibbonItem_ChartToolsLayout_Labels_AxisTitlesCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleCommandGroup = "RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleGallery = "RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleGallery";
		public const string RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleGalleryGroup = "RibbonItem_ChartToolsLayout_Labels_PrimaryHorizontalAxisTitleGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_HorizontalAxisTitleNone = "RibbonItem_ChartToolsLayout_Labels_HorizontalAxisTitleNone";
		public const string RibbonItem_ChartToolsLayout_Labels_TitleBelowAxis = "RibbonItem_ChartToolsLayout_Labels_TitleBelowAxis";
		/// <summary>
		/// The vertical axis title set has three options after None (rotated, vertical and
		/// horizontal), while the horizontal set has one.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleCommandGroup = "RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleGallery = "RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleGallery";
		public const string RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleGalleryGroup = "RibbonItem_ChartToolsLayout_Labels_PrimaryVerticalAxisTitleGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_VerticalAxisTitleNone = "RibbonItem_ChartToolsLayout_Labels_VerticalAxisTitleNone";
		public const string RibbonItem_ChartToolsLayout_Labels_RotatedTitle = "RibbonItem_ChartToolsLayout_Labels_RotatedTitle";
		public const string RibbonItem_ChartToolsLayout_Labels_VerticalTitle = "RibbonItem_ChartToolsLayout_Labels_VerticalTitle";
		public const string RibbonItem_ChartToolsLayout_Labels_HorizontalTitle = "RibbonItem_ChartToolsLayout_Labels_HorizontalTitle";
		/// <summary>
		/// The legend options are None, four Show positions and two Overlay positions.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Labels_LegendCommandGroup = "RibbonItem_ChartToolsLayout_Labels_LegendCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_LegendGallery = "RibbonItem_ChartToolsLayout_Labels_LegendGallery";
		public const string RibbonItem_ChartToolsLayout_Labels_LegendGalleryGroup = "RibbonItem_ChartToolsLayout_Labels_LegendGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_LegendNone = "RibbonItem_ChartToolsLayout_Labels_LegendNone";
		public const string RibbonItem_ChartToolsLayout_Labels_ShowLegendatRight = "RibbonItem_ChartToolsLayout_Labels_ShowLegendatRight";
		public const string RibbonItem_ChartToolsLayout_Labels_ShowLegendatTop = "RibbonItem_ChartToolsLayout_Labels_ShowLegendatTop";
		public const string RibbonItem_ChartToolsLayout_Labels_ShowLegendatLeft = "RibbonItem_ChartToolsLayout_Labels_ShowLegendatLeft";
		public const string RibbonItem_ChartToolsLayout_Labels_ShowLegendatBottom = "RibbonItem_ChartToolsLayout_Labels_ShowLegendatBottom";
		public const string RibbonItem_ChartToolsLayout_Labels_OverlayLegendatRight = "RibbonItem_ChartToolsLayout_Labels_OverlayLegendatRight";
		public const string RibbonItem_ChartToolsLayout_Labels_OverlayLegendatLeft = "RibbonItem_ChartToolsLayout_Labels_OverlayLegendatLeft";
		/// <summary>
		/// The data label options are None and Show, then nine positions from Center to Below.
		/// Short item segments such as Center, Left and Right are unique only together with the
		/// ChartToolsLayout_Labels prefix.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Labels_DataLabelsCommandGroup = "RibbonItem_ChartToolsLayout_Labels_DataLabelsCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_DataLabelsGallery = "RibbonItem_ChartToolsLayout_Labels_DataLabelsGallery";
		public const string RibbonItem_ChartToolsLayout_Labels_DataLabelsGalleryGroup = "RibbonItem_ChartToolsLayout_Labels_DataLabelsGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Labels_DataLabelsNone = "RibbonItem_ChartToolsLayout_Labels_DataLabelsNone";
		public const string RibbonItem_ChartToolsLayout_Labels_Show = "RibbonItem_ChartToolsLayout_Labels_Show";
		public const string RibbonItem_ChartToolsLayout_Labels_Center = "RibbonItem_ChartToolsLayout_Labels_Center";
		public const string RibbonItem_ChartToolsLayout_Labels_InsideEnd = "RibbonItem_ChartToolsLayout_Labels_InsideEnd";
		public const string RibbonItem_ChartToolsLayout_Labels_InsideBase = "RibbonItem_ChartToolsLayout_Labels_InsideBase";
		public const string RibbonItem_ChartToolsLayout_Labels_OutsideEnd = "RibbonItem_ChartToolsLayout_Labels_OutsideEnd";
		public const string RibbonItem_ChartToolsLayout_Labels_BestFit = "RibbonItem_ChartToolsLayout_Labels_BestFit";
		public const string RibbonItem_ChartToolsLayout_Labels_Left = "RibbonItem_ChartToolsLayout_Labels_Left";
		public const string RibbonItem_ChartToolsLayout_Labels_Right = "RibbonItem_ChartToolsLayout_Labels_Right";
		public const string RibbonItem_ChartToolsLayout_Labels_Above = "RibbonItem_ChartToolsLayout_Labels_Above";
		public const string RibbonItem_ChartToolsLayout_Labels_Below = "RibbonItem_ChartToolsLayout_Labels_Below";
		/// <summary>
		/// Axes mirror axis titles with a horizontal and a vertical command group. Each lists nine
		/// options: None, left-to-right, right-to-left, without labeling, default, log scale, and
		/// thousands, millions and billions.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Axes_AxesCommandGroup = "RibbonItem_ChartToolsLayout_Axes_AxesCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisCommandGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisGallery = "RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisGallery";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisGalleryGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalAxisGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_HorizontalAxisNone = "RibbonItem_ChartToolsLayout_Axes_HorizontalAxisNone";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowLeftToRightHorizontalAxis = "RibbonItem_ChartToolsLayout_Axes_ShowLeftToRightHorizontalAxis";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowRightToLeftHorizontalAxis = "RibbonItem_ChartToolsLayout_Axes_ShowRightToLeftHorizontalAxis";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxiswithoutLabeling = "RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxiswithoutLabeling";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowDefaultHorizontalAxis = "RibbonItem_ChartToolsLayout_Axes_ShowDefaultHorizontalAxis";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinLogScale = "RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinLogScale";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinThousands = "RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinThousands";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinMillions = "RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinMillions";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinBillions = "RibbonItem_ChartToolsLayout_Axes_ShowHorizontalAxisinBillions";
		/// <summary>
		/// The vertical axis set repeats the horizontal set's nine options in the same order, with
		/// Vertical in place of Horizontal in each item segment.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisCommandGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisGallery = "RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisGallery";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisGalleryGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalAxisGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_VerticalAxisNone = "RibbonItem_ChartToolsLayout_Axes_VerticalAxisNone";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowLeftToRightVerticalAxis = "RibbonItem_ChartToolsLayout_Axes_ShowLeftToRightVerticalAxis";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowRightToLeftVerticalAxis = "RibbonItem_ChartToolsLayout_Axes_ShowRightToLeftVerticalAxis";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxiswithoutLabeling = "RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxiswithoutLabeling";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowDefaultVerticalAxis = "RibbonItem_ChartToolsLayout_Axes_ShowDefaultVerticalAxis";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinLogScale = "RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinLogScale";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinThousands = "RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinThousands";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinMillions = "RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinMillions";
		public const string RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinBillions = "RibbonItem_ChartToolsLayout_Axes_ShowVerticalAxisinBillions";
		/// <summary>
		/// Gridlines has horizontal and vertical command groups, each listing None, Major, Minor
		/// and MajorMinor.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Axes_GridlinesCommandGroup = "RibbonItem_ChartToolsLayout_Axes_GridlinesCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesCommandGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesGallery = "RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesGallery";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesGalleryGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryHorizontalGridlinesGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_HorizontalGridlinesNone = "RibbonItem_ChartToolsLayout_Axes_HorizontalGridlinesNone";
		public const string RibbonItem_ChartToolsLayout_Axes_HorizontalMajorGridlines = "RibbonItem_ChartToolsLayout_Axes_HorizontalMajorGridlines";
		public const string RibbonItem_ChartToolsLayout_Axes_HorizontalMinorGridlines = "RibbonItem_ChartToolsLayout_Axes_HorizontalMinorGridlines";
		public const string RibbonItem_ChartToolsLayout_Axes_HorizontalMajorMinorGridlines = "RibbonItem_ChartToolsLayout_Axes_HorizontalMajorMinorGridlines";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesCommandGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesGallery = "RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesGallery";
		public const string RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesGalleryGroup = "RibbonItem_ChartToolsLayout_Axes_PrimaryVerticalGridlinesGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Axes_VerticalGridlinesNone = "RibbonItem_ChartToolsLayout_Axes_VerticalGridlinesNone";
		public const string RibbonItem_ChartToolsLayout_Axes_VerticalMajorGridlines = "RibbonItem_ChartToolsLayout_Axes_VerticalMajorGridlines";
		public const string RibbonItem_ChartToolsLayout_Axes_VerticalMinorGridlines = "RibbonItem_ChartToolsLayout_Axes_VerticalMinorGridlines";
		public const string RibbonItem_ChartToolsLayout_Axes_VerticalMajorMinorGridlines = "RibbonItem_ChartToolsLayout_Axes_VerticalMajorMinorGridlines";
		/// <summary>
		/// The analysis lines options are None, drop lines, high-low lines, both together, and
		/// series lines.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Analysis_LinesCommandGroup = "RibbonItem_ChartToolsLayout_Analysis_LinesCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Analysis_LinesGallery = "RibbonItem_ChartToolsLayout_Analysis_LinesGallery";
		public const string RibbonItem_ChartToolsLayout_Analysis_LinesGalleryGroup = "RibbonItem_ChartToolsLayout_Analysis_LinesGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Analysis_LinesNone = "RibbonItem_ChartToolsLayout_Analysis_LinesNone";
		public const string RibbonItem_ChartToolsLayout_Analysis_DropLines = "RibbonItem_ChartToolsLayout_Analysis_DropLines";
		public const string RibbonItem_ChartToolsLayout_Analysis_HighLowLines = "RibbonItem_ChartToolsLayout_Analysis_HighLowLines";
		public const string RibbonItem_ChartToolsLayout_Analysis_DropandHighLowLines = "RibbonItem_ChartToolsLayout_Analysis_DropandHighLowLines";
		public const string RibbonItem_ChartToolsLayout_Analysis_SeriesLines = "RibbonItem_ChartToolsLayout_Analysis_SeriesLines";
		/// <summary>
		/// Up/down bars has only two options, None and UpDownBars, but it still uses the full
		/// command group, gallery and gallery group pattern.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Analysis_UpDownBarsCommandGroup = "RibbonItem_ChartToolsLayout_Analysis_UpDownBarsCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Analysis_UpDownBarsGallery = "RibbonItem_ChartToolsLayout_Analysis_UpDownBarsGallery";
		public const string RibbonItem_ChartToolsLayout_Analysis_UpDownBarsGalleryGroup = "RibbonItem_ChartToolsLayout_Analysis_UpDownBarsGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Analysis_UpDownBarsNone = "RibbonItem_ChartToolsLayout_Analysis_UpDownBarsNone";
		public const string RibbonItem_ChartToolsLayout_Analysis_UpDownBars = "RibbonItem_ChartToolsLayout_Analysis_UpDownBars";
		/// <summary>
		/// Error bars has None plus three kinds: percentage, standard error and standard deviation.
		/// </summary>
		public const string RibbonItem_ChartToolsLayout_Analysis_ErrorBarsCommandGroup = "RibbonItem_ChartToolsLayout_Analysis_ErrorBarsCommandGroup";
		public const string RibbonItem_ChartToolsLayout_Analysis_ErrorBarsGallery = "RibbonItem_ChartToolsLayout_Analysis_ErrorBarsGallery";
		public const string RibbonItem_ChartToolsLayout_Analysis_ErrorBarsGalleryGroup = "RibbonItem_ChartToolsLayout_Analysis_ErrorBarsGalleryGroup";
		public const string RibbonItem_ChartToolsLayout_Analysis_ErrorBarsNone = "RibbonItem_ChartToolsLayout_Analysis_ErrorBarsNone";
		public const string RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithPercentage = "RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithPercentage";
		public const string RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithStandardError = "RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithStandardError";
		public const string RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithStandardDeviation = "RibbonItem_ChartToolsLayout_Analysis_ErrorBarswithStandardDeviation";
		/// <summary>
		/// The table design items are ConvertToRange alone in Tools, six style option toggles, and
		/// a style item with its gallery and drop-down gallery.
		/// </summary>
		public const string RibbonItem_TableToolsDesign_Tools_ConvertToRange = "RibbonItem_TableToolsDesign_Tools_ConvertToRange";
		/// <summary>
		/// The table style options are listed as header row, total row, banded columns, first
		/// column, last column and banded rows. Only the names, not this order, matter to callers.
		/// </summary>
		public const string RibbonItem_TableToolsDesign_TableStyleOptions_HeaderRow = "RibbonItem_TableToolsDesign_TableStyleOptions_HeaderRow";
		public const string RibbonItem_TableToolsDesign_TableStyleOptions_TotalRow = "RibbonItem_TableToolsDesign_TableStyleOptions_TotalRow";
		public const string RibbonItem_TableToolsDesign_TableStyleOptions_BandedColumns = "RibbonItem_TableToolsDesign_TableStyleOptions_BandedColumns";
		public const string RibbonItem_TableToolsDesign_TableStyleOptions_FirstColumn = "RibbonItem_TableToolsDesign_TableStyleOptions_FirstColumn";
		public const string RibbonItem_TableToolsDesign_TableStyleOptions_LastColumn = "RibbonItem_TableToolsDesign_TableStyleOptions_LastColumn";
		public const string RibbonItem_TableToolsDesign_TableStyleOptions_BandedRows = "RibbonItem_TableToolsDesign_TableStyleOptions_BandedRows";
		/// <summary>
		/// The TableStyles trio has the same shape as CellStyles and the pivot table style trio: an
		/// item, a Gallery and a DropDownGallery.
		/// </summary>
		public const string RibbonItem_TableToolsDesign_TableStyles_TableStyles = "RibbonItem_TableToolsDesign_TableStyles_TableStyles";
		public const string RibbonItem_TableToolsDesign_TableStyles_TableStylesGallery = "RibbonItem_TableToolsDesign_TableStyles_TableStylesGallery";
		public const string RibbonItem_TableToolsDesign_TableStyles_TableStylesDropDownGallery = "RibbonItem_TableToolsDesign_TableStyles_TableStylesDropDownGallery";
		/// <summary>
		/// The pivot Analyze items begin with a single options entry under PivotTable.
		/// </summary>
		public const string RibbonItem_PivotTableToolsAnalyze_PivotTable_PivotTableOptions = "RibbonItem_PivotTableToolsAnalyze_PivotTable_PivotTableOptions";
		/// <summary>
		/// ActiveField holds field settings and expand and collapse for the field.
		/// </summary>
		public const string RibbonItem_PivotTableToolsAnalyze_ActiveField_FieldSettings = "RibbonItem_PivotTableToolsAnalyze_ActiveField_FieldSettings";
		public const string RibbonItem_PivotTableToolsAnalyze_ActiveField_ExpandField = "RibbonItem_PivotTableToolsAnalyze_ActiveField_ExpandField";
		public const string RibbonItem_PivotTableToolsAnalyze_ActiveField_CollapseField = "RibbonItem_PivotTableToolsAnalyze_ActiveField_CollapseField";
		/// <summary>
		/// The Group group holds GroupSelection, Ungroup and GroupField. Its page and group
		/// segments put Group twice in RibbonItem_PivotTableToolsAnalyze_Group_GroupSelection.
		/// </summary>
		public const string RibbonItem_PivotTableToolsAnalyze_Group_GroupSelection = "RibbonItem_PivotTableToolsAnalyze_Group_GroupSelection";
		public const string RibbonItem_PivotTableToolsAnalyze_Group_Ungroup = "RibbonItem_PivotTableToolsAnalyze_Group_Ungroup";
		public const string RibbonItem_PivotTableToolsAnalyze_Group_GroupField = "RibbonItem_PivotTableToolsAnalyze_Group_GroupField";
		/// <summary>
		/// RefreshCommandGroup holds Refresh and RefreshAll, and ChangeDataSource follows as a
		/// standalone item.
		/// </summary>
		public const string RibbonItem_PivotTableToolsAnalyze_Data_RefreshCommandGroup = "RibbonItem_PivotTableToolsAnalyze_Data_RefreshCommandGroup";
		public const string RibbonItem_PivotTableToolsAnalyze_Data_Refresh = "RibbonItem_PivotTableToolsAnalyze_Data_Refresh";
		public const string RibbonItem_PivotTableToolsAnalyze_Data_RefreshAll = "RibbonItem_PivotTableToolsAnalyze_Data_RefreshAll";
		public const string RibbonItem_PivotTableToolsAnalyze_Data_ChangeDataSource = "RibbonItem_PivotTableToolsAnalyze_Data_ChangeDataSource";
		/// <summary>
		/// Actions holds a clear command group (ClearAll, ClearFilters), a select command group
		/// (Values, Labels, EntirePivotTable) and MovePivotTable. This ClearAll and
		/// RibbonItem_Home_Editing_ClearAll share an item segment but are different strings.
		/// </summary>
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_ClearPivotTableCommandGroup = "RibbonItem_PivotTableToolsAnalyze_Actions_ClearPivotTableCommandGroup";
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_ClearAll = "RibbonItem_PivotTableToolsAnalyze_Actions_ClearAll";
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_ClearFilters = "RibbonItem_PivotTableToolsAnalyze_Actions_ClearFilters";
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_SelectCommandGroup = "RibbonItem_PivotTableToolsAnalyze_Actions_SelectCommandGroup";
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_Values = "RibbonItem_PivotTableToolsAnalyze_Actions_Values";
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_Labels = "RibbonItem_PivotTableToolsAnalyze_Actions_Labels";
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_EntirePivotTable = "RibbonItem_PivotTableToolsAnalyze_Actions_EntirePivotTable";
		public const string RibbonItem_PivotTableToolsAnalyze_Actions_MovePivotTable = "RibbonItem_PivotTableToolsAnalyze_Actions_MovePivotTable";
		/// <summary>
		/// The FieldsItemsSets command group holds calculated field, calculated item, solve order
		/// and list formulas.
		/// </summary>
		public const string RibbonItem_PivotTableToolsAnalyze_Calculations_FieldsItemsSetsCommandGroup = "RibbonItem_PivotTableToolsAnalyze_Calculations_FieldsItemsSetsCommandGroup";
		public const string RibbonItem_PivotTableToolsAnalyze_Calculations_CalculatedField = "RibbonItem_PivotTableToolsAnalyze_Calculations_CalculatedField";
		public const string RibbonItem_PivotTableToolsAnalyze_Calculations_CalculatedItem = "RibbonItem_PivotTableToolsAnalyze_Calculations_CalculatedItem";
		public const string RibbonItem_PivotTableToolsAnalyze_Calculations_SolveOrder = "RibbonItem_PivotTableToolsAnalyze_Calculations_SolveOrder";
		public const string RibbonItem_PivotTableToolsAnalyze_Calculations_ListFormulas = "RibbonItem_PivotTableToolsAnalyze_Calculations_ListFormulas";
		/// <summary>
		/// Show holds three toggles: field list, expand and collapse buttons, and field headers.
		/// </summary>
		public const string RibbonItem_PivotTableToolsAnalyze_Show_FieldList = "RibbonItem_PivotTableToolsAnalyze_Show_FieldList";
		public const string RibbonItem_PivotTableToolsAnalyze_Show_ExpandCollapseButtons = "RibbonItem_PivotTableToolsAnalyze_Show_ExpandCollapseButtons";
		public const string RibbonItem_PivotTableToolsAnalyze_Show_FieldHeaders = "RibbonItem_PivotTableToolsAnalyze_Show_FieldHeaders";
		/// <summary>
		/// The pivot Design Layout group holds four command groups. Subtotals has three choices,
		/// GrandTotals four, ReportLayout five (three forms and two label repeat settings), and
		/// BlankRows two.
		/// </summary>
		public const string RibbonItem_PivotTableToolsDesign_Layout_SubtotalsCommandGroup = "RibbonItem_PivotTableToolsDesign_Layout_SubtotalsCommandGroup";
		public const string RibbonItem_PivotTableToolsDesign_Layout_DoNotShowSubtotals = "RibbonItem_PivotTableToolsDesign_Layout_DoNotShowSubtotals";
		public const string RibbonItem_PivotTableToolsDesign_Layout_ShowallSubtotalsAtBottomOfGroup = "RibbonItem_PivotTableToolsDesign_Layout_ShowallSubtotalsAtBottomOfGroup";
		public const string RibbonItem_PivotTableToolsDesign_Layout_ShowallSubtotalsAtTopOfGroup = "RibbonItem_PivotTableToolsDesign_Layout_ShowallSubtotalsAtTopOfGroup";
		/// <summary>
		/// The grand totals entries cover off for both axes, on for both, rows only and columns
		/// only.
		/// </summary>
		public const string RibbonItem_PivotTableToolsDesign_Layout_GrandTotalsCommandGroup = "RibbonItem_PivotTableToolsDesign_Layout_GrandTotalsCommandGroup";
		public const string RibbonItem_PivotTableToolsDesign_Layout_OffForRowsAndColumns = "RibbonItem_PivotTableToolsDesign_Layout_OffForRowsAndColumns";
		public const string RibbonItem_PivotTableToolsDesign_Layout_OnForRowsAndColumns = "RibbonItem_PivotTableToolsDesign_Layout_OnForRowsAndColumns";
		public const string RibbonItem_PivotTableToolsDesign_Layout_OnForRowsOnly = "RibbonItem_PivotTableToolsDesign_Layout_OnForRowsOnly";
		public const string RibbonItem_PivotTableToolsDesign_Layout_OnForColumnsOnly = "RibbonItem_PivotTableToolsDesign_Layout_OnForColumnsOnly";
		/// <summary>
		/// ReportLayout lists the compact, outline and tabular forms, then the repeat and
		/// do-not-repeat label settings, all under one command group name.
		/// </summary>
		public const string RibbonItem_PivotTableToolsDesign_Layout_ReportLayoutCommandGroup = "RibbonItem_PivotTableToolsDesign_Layout_ReportLayoutCommandGroup";
		public const string RibbonItem_PivotTableToolsDesign_Layout_ShowInCompactForm = "RibbonItem_PivotTableToolsDesign_Layout_ShowInCompactForm";
		public const string RibbonItem_PivotTableToolsDesign_Layout_ShowInOutlineForm = "RibbonItem_PivotTableToolsDesign_Layout_ShowInOutlineForm";
		public const string RibbonItem_PivotTableToolsDesign_Layout_ShowInTabularForm = "RibbonItem_PivotTableToolsDesign_Layout_ShowInTabularForm";
		public const string RibbonItem_PivotTableToolsDesign_Layout_RepeatAllItemLabels = "RibbonItem_PivotTableToolsDesign_Layout_RepeatAllItemLabels";
		public const string RibbonItem_PivotTableToolsDesign_Layout_DoNotRepeatItemLabels = "RibbonItem_PivotTableToolsDesign_Layout_DoNotRepeatItemLabels";
		public const string RibbonItem_PivotTableToolsDesign_Layout_BlankRowsCommandGroup = "RibbonItem_PivotTableToolsDesign_Layout_BlankRowsCommandGroup";
		public const string RibbonItem_PivotTableToolsDesign_Layout_InsertBlankLineAfterEachItem = "RibbonItem_PivotTableToolsDesign_Layout_InsertBlankLineAfterEachItem";
		public const string RibbonItem_PivotTableToolsDesign_Layout_RemoveBlankLineAfterEachItem = "RibbonItem_PivotTableToolsDesign_Layout_RemoveBlankLineAfterEachItem";
		/// <summary>
		/// The four pivot style option toggles are RowHeaders, ColumnHeaders, BandedRows and
		/// BandedColumns. The banded names reuse the item segments of the table style options but
		/// differ in page and group.
		/// </summary>
		public const string RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_RowHeaders = "RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_RowHeaders";
		public const string RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_ColumnHeaders = "RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_ColumnHeaders";
		public const string RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_BandedRows = "RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_BandedRows";
		public const string RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_BandedColumns = "RibbonItem_PivotTableToolsDesign_PivotTableStyleOptions_BandedColumns";
		/// <summary>
		/// This last trio mirrors the TableStyles item, gallery and drop-down gallery. The pivot
		/// page segment keeps each name distinct.
		/// </summary>
		public const string RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStyles = "RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStyles";
		public const string RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStylesGallery = "RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStylesGallery";
		public const string RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStylesDropDownGallery = "RibbonItem_PivotTableToolsDesign_PivotTableStyles_PivotTableStylesDropDownGallery";
		#endregion RibbonItems
	}
}
