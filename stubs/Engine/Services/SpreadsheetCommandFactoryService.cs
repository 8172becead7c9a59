/* Stand-in for the engine's command factory: a table from command id to the constructor of the command
   class that handles it (made with the control, and the id where the class serves several); ids without a
   class get the model command where its table holds them, else the plain command. */
using System;
using System.Collections.Generic;
using System.Reflection;
using DevExpress.SyvoRia.Commands;

namespace DevExpress.SyvoRia.Services {
	public interface ISpreadsheetCommandFactoryService {
		SpreadsheetCommand CreateCommand(SpreadsheetCommandId id);
	}
}
namespace DevExpress.SyvoRia.Services.Implementation {
	public class SpreadsheetCommandConstructorTable : Dictionary<SpreadsheetCommandId, ConstructorInfo> {
	}
	public class SpreadsheetCommandFactoryService : ISpreadsheetCommandFactoryService {
		readonly ISpreadsheetControl control;
		SpreadsheetCommandConstructorTable constructorTable;
		public SpreadsheetCommandFactoryService(ISpreadsheetControl control) {
			this.control = control;
		}
		public SpreadsheetCommand CreateCommand(SpreadsheetCommandId id) {
			if (constructorTable == null) {
				constructorTable = new SpreadsheetCommandConstructorTable();
				PopulateConstructorTable(constructorTable);
			}
			ConstructorInfo constructor;
			if (constructorTable.TryGetValue(id, out constructor))
				return (SpreadsheetCommand)constructor.Invoke(constructor.GetParameters().Length == 1 ? new object[] { control } : new object[] { control, id });
			if (ModelCommand.Handles(id))
				return new ModelCommand(control, id);
			return new SpreadsheetCommand(control, id);
		}
		protected internal virtual void PopulateConstructorTable(SpreadsheetCommandConstructorTable table) {
			AddCommandConstructor(table, SpreadsheetCommandId.FileNew, typeof(FileNewCommand));
			// tool categories
			AddCommandConstructor(table, SpreadsheetCommandId.ToolsChartCommandGroup, typeof(ToolsChartCommandGroup));
			AddCommandConstructor(table, SpreadsheetCommandId.ToolsPictureCommandGroup, typeof(ToolsPictureCommandGroup));
			AddCommandConstructor(table, SpreadsheetCommandId.ToolsDrawingCommandGroup, typeof(ToolsDrawingCommandGroup));
			AddCommandConstructor(table, SpreadsheetCommandId.TableToolsCommandGroup, typeof(TableToolsCommandGroup));
			AddCommandConstructor(table, SpreadsheetCommandId.ToolsPivotTableCommandGroup, typeof(ToolsPivotTableCommandGroup));
			// services
			AddCommandConstructor(table, SpreadsheetCommandId.FilePrintPreview, typeof(FilePrintPreviewCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.CopySelection, typeof(CopySelectionCommand));
			// open and save
			AddCommandConstructor(table, SpreadsheetCommandId.FileOpen, typeof(FileOpenCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FileSave, typeof(FileSaveCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FileSaveAs, typeof(FileSaveAsCommand));
			// pivot tables
			AddCommandConstructor(table, SpreadsheetCommandId.InsertPivotTable, typeof(InsertPivotTableCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ChangeDataSourcePivotTable, typeof(ChangeDataSourcePivotTableCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.MovePivotTable, typeof(MovePivotTableCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.OptionsPivotTable, typeof(OptionsPivotTableCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableCalculatedField, typeof(PivotTableCalculatedFieldCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableCalculatedItem, typeof(PivotTableCalculatedItemCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableCalculatedItemSolveOrder, typeof(PivotTableCalculatedItemSolveOrderCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableGroupField, typeof(PivotTableGroupFieldCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableFieldSettings, typeof(PivotTableFieldSettingsCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableDataFieldSettings, typeof(PivotTableDataFieldSettingsCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableSortOptions, typeof(PivotTableSortOptionsCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableLabelFilter, typeof(PivotTableLabelFilterCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableValueFilter, typeof(PivotTableValueFilterCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PivotTableTop10Filter, typeof(PivotTableTop10FilterCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.DataFilterTop10, typeof(DataFilterTop10Command));
			// charts
			AddCommandConstructor(table, SpreadsheetCommandId.ChartChangeType, typeof(ChartChangeTypeCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ChartSelectData, typeof(ChartSelectDataCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.MoveChart, typeof(MoveChartCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormatPicture, typeof(FormatPictureCommand));
			// inserting charts and pictures, chart layout and style, the pivot table's field settings
			foreach (FieldInfo field in typeof(SpreadsheetCommandId).GetFields(BindingFlags.Public | BindingFlags.Static))
				if (field.Name.StartsWith("InsertChart", StringComparison.Ordinal) && !field.Name.EndsWith("CommandGroup", StringComparison.Ordinal))
					AddCommandConstructor(table, (SpreadsheetCommandId)field.GetValue(null), typeof(InsertChartCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.InsertPicture, typeof(InsertPictureCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ModifyChartLayout, typeof(ModifyChartLayoutCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ModifyChartStyle, typeof(ModifyChartStyleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.SelectFieldTypePivotTable, typeof(SelectFieldTypePivotTableCommand));
			// data validation list editor
			AddCommandConstructor(table, SpreadsheetCommandId.DataValidationInplaceEndEdit, typeof(DataValidationInplaceEndEditCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.DataValidationCloseEditor, typeof(DataValidationCloseEditorCommand));
			// format cells
			AddCommandConstructor(table, SpreadsheetCommandId.FormatCellsContextMenuItem, typeof(FormatCellsContextMenuItemCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormatCellsNumber, typeof(FormatCellsNumberCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormatCellsAlignment, typeof(FormatCellsAlignmentCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormatCellsFont, typeof(FormatCellsFontCommand));
			// conditional formatting
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingRulesManager, typeof(ConditionalFormattingRulesManagerCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.NewConditionalFormattingRule, typeof(NewConditionalFormattingRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingGreaterThanRuleCommand, typeof(ConditionalFormattingGreaterThanRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingLessThanRuleCommand, typeof(ConditionalFormattingLessThanRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingEqualToRuleCommand, typeof(ConditionalFormattingEqualToRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingTextContainsRuleCommand, typeof(ConditionalFormattingTextContainsRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingBetweenRuleCommand, typeof(ConditionalFormattingBetweenRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingDateOccurringRuleCommand, typeof(ConditionalFormattingDateOccurringRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingDuplicateValuesRuleCommand, typeof(ConditionalFormattingDuplicateValuesRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingTop10RuleCommand, typeof(ConditionalFormattingTop10RuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingTop10PercentRuleCommand, typeof(ConditionalFormattingTop10PercentRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingBottom10RuleCommand, typeof(ConditionalFormattingBottom10RuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingBottom10PercentRuleCommand, typeof(ConditionalFormattingBottom10PercentRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingAboveAverageRuleCommand, typeof(ConditionalFormattingAboveAverageRuleCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ConditionalFormattingBelowAverageRuleCommand, typeof(ConditionalFormattingBelowAverageRuleCommand));
			// sheet, row, column, name, function, document, protection, page setup and hyperlink dialogs
			AddCommandConstructor(table, SpreadsheetCommandId.FormatColumnWidth, typeof(FormatColumnWidthCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormatRowHeight, typeof(FormatRowHeightCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormatDefaultColumnWidth, typeof(FormatDefaultColumnWidthCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.RenameSheet, typeof(RenameSheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.InsertSheet, typeof(InsertSheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.MoveOrCopySheet, typeof(MoveOrCopySheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.HideSheet, typeof(HideSheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.UnhideSheet, typeof(UnhideSheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ViewZoom, typeof(ViewZoomCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.GroupOutline, typeof(GroupOutlineCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.UngroupOutline, typeof(UngroupOutlineCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.OutlineSettingsCommand, typeof(OutlineSettingsCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.Subtotal, typeof(SubtotalCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.DataSortAscending, typeof(DataSortAscendingCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.DataSortDescending, typeof(DataSortDescendingCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ShowPasteSpecialForm, typeof(ShowPasteSpecialFormCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.InsertTable, typeof(InsertTableCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormulasDefineNameCommand, typeof(FormulasDefineNameCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormulasShowNameManager, typeof(FormulasShowNameManagerCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormulasCreateDefinedNamesFromSelection, typeof(FormulasCreateDefinedNamesFromSelectionCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.DataToolsDataValidation, typeof(DataToolsDataValidationCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FunctionsInsertSpecificFunction, typeof(FunctionsInsertSpecificFunctionCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FormulasInsertDefinedName, typeof(FormulasInsertDefinedNameCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FileShowDocumentProperties, typeof(FileShowDocumentPropertiesCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.FileEncrypt, typeof(FileEncryptCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ReviewProtectSheet, typeof(ReviewProtectSheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ReviewUnprotectSheet, typeof(ReviewUnprotectSheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ReviewProtectWorkbook, typeof(ReviewProtectWorkbookCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ReviewUnprotectWorkbook, typeof(ReviewUnprotectWorkbookCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.ReviewShowProtectedRangeManager, typeof(ReviewShowProtectedRangeManagerCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetup, typeof(PageSetupCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupMorePaperSizes, typeof(PageSetupMorePaperSizesCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupCustomMargins, typeof(PageSetupCustomMarginsCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupSheet, typeof(PageSetupSheetCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupPrintTitles, typeof(PageSetupPrintTitlesCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupSetPaperKind, typeof(PageSetupSetPaperKindCommand));
			// page orientation and margin presets
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupOrientationPortrait, typeof(PageSetupOrientationPortraitCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupOrientationLandscape, typeof(PageSetupOrientationLandscapeCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupMarginsNormal, typeof(PageSetupMarginsNormalCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupMarginsWide, typeof(PageSetupMarginsWideCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.PageSetupMarginsNarrow, typeof(PageSetupMarginsNarrowCommand));
			AddCommandConstructor(table, SpreadsheetCommandId.InsertHyperlink, typeof(InsertHyperlinkCommand));
		}
		protected void AddCommandConstructor(SpreadsheetCommandConstructorTable table, SpreadsheetCommandId id, Type commandType) {
			ConstructorInfo constructor = GetConstructorInfo(commandType);
			if (constructor != null)
				table.Add(id, constructor);
		}
		protected internal virtual ConstructorInfo GetConstructorInfo(Type commandType) {
			return commandType.GetConstructor(new Type[] { typeof(ISpreadsheetControl) }) ?? commandType.GetConstructor(new Type[] { typeof(ISpreadsheetControl), typeof(SpreadsheetCommandId) });
		}
	}
}
