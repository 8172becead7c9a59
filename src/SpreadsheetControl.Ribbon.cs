/*
 * The control's part of its ribbon: the style gallery groups its galleries show, made for this
 * control once, and the lists of commands that insert a function, insert a defined name or set a
 * paper size.
 */
using DevExpress.Garsator.Spreadsheet.UI;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		readonly TableStyleGalleryGroups tableStyleGalleryGroups = new TableStyleGalleryGroups();
		readonly TableStylePopupGalleryGroups tableStylePopupGalleryGroups = new TableStylePopupGalleryGroups();
		readonly PivotTableStyleGalleryGroups pivotTableStyleGalleryGroups = new PivotTableStyleGalleryGroups();
		readonly PivotTableStylePopupGalleryGroups pivotTableStylePopupGalleryGroups = new PivotTableStylePopupGalleryGroups();
		readonly ChartStyleGalleryGroups chartStyleGalleryGroups = new ChartStyleGalleryGroups();
		public TableStyleGalleryGroups TableStyleGalleryGroups { get { return tableStyleGalleryGroups; } }
		public TableStylePopupGalleryGroups TableStylePopupGalleryGroups { get { return tableStylePopupGalleryGroups; } }
		public PivotTableStyleGalleryGroups PivotTableStyleGalleryGroups { get { return pivotTableStyleGalleryGroups; } }
		public PivotTableStylePopupGalleryGroups PivotTableStylePopupGalleryGroups { get { return pivotTableStylePopupGalleryGroups; } }
		public ChartStyleGalleryGroups ChartStyleGalleryGroups { get { return chartStyleGalleryGroups; } }
		void InitializeRibbonGalleryGroups() {
			tableStyleGalleryGroups.Initialize(this);
			tableStylePopupGalleryGroups.Initialize(this);
			pivotTableStyleGalleryGroups.Initialize(this);
			pivotTableStylePopupGalleryGroups.Initialize(this);
			chartStyleGalleryGroups.Initialize(this);
		}
	}
}
