/*
 * A link type for ChartStyleGalleryBarItem. Its static constructor registers
 * ChartStyleGalleryBarItemLinkControl as the control created to display it.
 */
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Ribbon;
namespace DevExpress.Garsator.Spreadsheet.UI {
	public class ChartStyleGalleryBarItemLink : RibbonGalleryBarItemLink {
		#region Static
		static ChartStyleGalleryBarItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(typeof(ChartStyleGalleryBarItemLink), typeof(ChartStyleGalleryBarItemLinkControl), x => new ChartStyleGalleryBarItemLinkControl());
		}
		#endregion
	}
}
