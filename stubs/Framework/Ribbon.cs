/* Stand-in for the framework's ribbon gallery items (DevExpress.Garsator.Ribbon): the gallery bar
 * item with its link types, and the popup menu that shows a gallery. */
using System.Windows;
using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.Ribbon {
	public class RibbonGalleryBarItem : BarItem {
		public static readonly DependencyProperty GalleryProperty = DependencyProperty.Register("Gallery", typeof(Gallery), typeof(RibbonGalleryBarItem),
			new PropertyMetadata(null, (d, e) => ((RibbonGalleryBarItem)d).OnGalleryChanged((Gallery)e.OldValue)));
		public static readonly DependencyProperty DropDownGalleryProperty = DependencyProperty.Register("DropDownGallery", typeof(Gallery), typeof(RibbonGalleryBarItem),
			new PropertyMetadata(null, (d, e) => ((RibbonGalleryBarItem)d).OnDropDownGalleryChanged((Gallery)e.OldValue)));
		public RibbonGalleryBarItem() {
			Loaded += OnLoaded;
			Unloaded += OnUnloaded;
		}
		public Gallery Gallery {
			get { return (Gallery)GetValue(GalleryProperty); }
			set { SetValue(GalleryProperty, value); }
		}
		public Gallery DropDownGallery {
			get { return (Gallery)GetValue(DropDownGalleryProperty); }
			set { SetValue(DropDownGalleryProperty, value); }
		}
		protected virtual void OnGalleryChanged(Gallery oldValue) {
		}
		protected virtual void OnDropDownGalleryChanged(Gallery oldValue) {
		}
		protected virtual void OnLoaded(object sender, RoutedEventArgs e) {
		}
		protected virtual void OnUnloaded(object sender, RoutedEventArgs e) {
		}
	}
	public class RibbonGalleryBarItemLink : BarItemLink {
	}
	public class RibbonGalleryBarItemLinkControl : BarItemLinkControlBase {
	}
	public class GalleryDropDownPopupMenu : PopupMenu {
		public static readonly DependencyProperty GalleryProperty = DependencyProperty.Register("Gallery", typeof(Gallery), typeof(GalleryDropDownPopupMenu));
		public Gallery Gallery {
			get { return (Gallery)GetValue(GalleryProperty); }
			set { SetValue(GalleryProperty, value); }
		}
		protected override UIElement CreatePopupContent() {
			return new GalleryControl { Gallery = Gallery };
		}
	}
}
