/*
 * Refreshes the ribbon page category state of the chart, picture, drawing, table and pivot table
 * tool command groups, one after another in a fixed order.
 */
using DevExpress.Mvvm;
using System;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class CommandProvider : ViewModelBase, IDisposable {
		void UpdateRibbonPageCategoriesState() {
			this.chartToolsCommandGroup.UpdateRibbonPageCategoryState();
			this.pictureToolsCommandGroup.UpdateRibbonPageCategoryState();
			this.drawingToolsCommandGroup.UpdateRibbonPageCategoryState();
			this.tableToolsCommandGroup.UpdateRibbonPageCategoryState();
			this.pivotTableToolsCommandGroup.UpdateRibbonPageCategoryState();
		}
	}
}
