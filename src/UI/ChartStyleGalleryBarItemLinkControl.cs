/*
 * A ribbon gallery link control whose default style key is its own type, so it picks up its own
 * style.
 */
using System.Windows;
using DevExpress.Garsator.Ribbon;
namespace DevExpress.Garsator.Spreadsheet.UI {
	public class ChartStyleGalleryBarItemLinkControl : RibbonGalleryBarItemLinkControl {
		public ChartStyleGalleryBarItemLinkControl() {
			DefaultStyleKey = typeof(ChartStyleGalleryBarItemLinkControl);
		}
	}
}
