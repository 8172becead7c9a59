/*
 * A plain caption-and-image pair, created once for each gallery group as the entry shown in the
 * group list box.
 */
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class GalleryGroupListBoxItem {
		public GalleryGroupListBoxItem(string caption, ImageSource image) {
			Caption = caption;
			Image = image;
		}
		public string Caption { get; set; }
		public ImageSource Image { get; set; }
	}
}
