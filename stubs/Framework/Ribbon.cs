/* Stand-in for the framework's ribbon (DevExpress.Garsator.Ribbon): the ribbon control as a tab control
 * of the pages of its categories (a category's pages show while the category is visible), pages of
 * captioned groups that show their bar items through the items' links, the gallery bar item with its
 * link types, and the popup menu that shows a gallery. */
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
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
			ReplaceChild(oldValue, Gallery);
		}
		protected virtual void OnDropDownGalleryChanged(Gallery oldValue) {
			ReplaceChild(oldValue, DropDownGallery);
		}
		void ReplaceChild(Gallery oldValue, Gallery newValue) {
			if (oldValue != null)
				RemoveLogicalChild(oldValue);
			if (newValue != null)
				AddLogicalChild(newValue);
		}
		protected override IEnumerator LogicalChildren { get { return new[] { Gallery, DropDownGallery }.Where(x => x != null).GetEnumerator(); } }
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			GalleryControl gallery = new GalleryControl { Height = 66, MaxWidth = 360, Margin = new Thickness(1) };
			gallery.SetBinding(GalleryControl.GalleryProperty, new Binding("Gallery") { Source = this });
			gallery.SetBinding(ToolTipProperty, new Binding("ToolTip") { Source = this });
			Button arrow = new Button { Content = "\u25BE", Margin = new Thickness(0, 1, 1, 1) };
			arrow.SetBinding(UIElement.VisibilityProperty, new Binding("DropDownGallery") { Source = this, Converter = new NullToCollapsedConverter() });
			arrow.Click += (sender, e) => BarItemLinkControlBase.ShowPopup(arrow, new GalleryControl { Gallery = DropDownGallery, Width = 400, MaxHeight = 480 });
			DockPanel panel = new DockPanel();
			panel.SetBinding(UIElement.IsEnabledProperty, new Binding("IsEnabled") { Source = this });
			DockPanel.SetDock(arrow, Dock.Right);
			panel.Children.Add(arrow);
			panel.Children.Add(gallery);
			return panel;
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
	[ContentProperty("Gallery")]
	public class GalleryDropDownPopupMenu : PopupMenu {
		public static readonly DependencyProperty GalleryProperty = DependencyProperty.Register("Gallery", typeof(Gallery), typeof(GalleryDropDownPopupMenu),
			new PropertyMetadata(null, (d, e) => ((GalleryDropDownPopupMenu)d).OnGalleryChanged((Gallery)e.OldValue, (Gallery)e.NewValue)));
		public Gallery Gallery {
			get { return (Gallery)GetValue(GalleryProperty); }
			set { SetValue(GalleryProperty, value); }
		}
		void OnGalleryChanged(Gallery oldValue, Gallery newValue) {
			if (oldValue != null) {
				oldValue.ItemClick -= OnGalleryItemClick;
				RemoveLogicalChild(oldValue);
			}
			if (newValue != null) {
				newValue.ItemClick += OnGalleryItemClick;
				AddLogicalChild(newValue);
			}
		}
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			ClosePopup();
		}
		protected override IEnumerator LogicalChildren { get { return new[] { Gallery }.Where(x => x != null).GetEnumerator(); } }
		protected override UIElement CreatePopupContent() {
			return new GalleryControl { Gallery = Gallery, Width = 400, MaxHeight = 480 };
		}
	}
	[ContentProperty("Categories")]
	public class RibbonControl : TabControl {
		readonly ObservableCollection<RibbonPageCategoryBase> categories = new ObservableCollection<RibbonPageCategoryBase>();
		public RibbonControl() {
			categories.CollectionChanged += (sender, e) => {
				foreach (RibbonPageCategoryBase category in e.NewItems ?? new RibbonPageCategoryBase[0]) {
					category.Ribbon = this;
					AddLogicalChild(category);
				}
				UpdatePages();
			};
		}
		public ObservableCollection<RibbonPageCategoryBase> Categories { get { return categories; } }
		protected override IEnumerator LogicalChildren { get { return categories.Cast<object>().Concat(Items.Cast<object>()).GetEnumerator(); } }
		internal void UpdatePages() {
			foreach (RibbonPageCategoryBase category in categories)
				foreach (RibbonPage page in category.Pages) {
					if (!Items.Contains(page))
						Items.Add(page);
					page.Visibility = category.IsVisible ? Visibility.Visible : Visibility.Collapsed;
				}
			RibbonPage selected = SelectedItem as RibbonPage;
			if (selected == null || selected.Visibility != Visibility.Visible)
				SelectedItem = Items.OfType<RibbonPage>().FirstOrDefault(x => x.Visibility == Visibility.Visible);
		}
	}
	[ContentProperty("Pages")]
	public abstract class RibbonPageCategoryBase : FrameworkContentElement {
		public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool), typeof(RibbonPageCategoryBase),
			new PropertyMetadata(true, (d, e) => ((RibbonPageCategoryBase)d).OnChanged()));
		readonly ObservableCollection<RibbonPage> pages = new ObservableCollection<RibbonPage>();
		protected RibbonPageCategoryBase() {
			pages.CollectionChanged += (sender, e) => OnChanged();
		}
		internal RibbonControl Ribbon { get; set; }
		public bool IsVisible {
			get { return (bool)GetValue(IsVisibleProperty); }
			set { SetValue(IsVisibleProperty, value); }
		}
		public ObservableCollection<RibbonPage> Pages { get { return pages; } }
		void OnChanged() {
			if (Ribbon != null)
				Ribbon.UpdatePages();
		}
	}
	public class RibbonDefaultPageCategory : RibbonPageCategoryBase {
	}
	public class RibbonPageCategory : RibbonPageCategoryBase {
	}
	[ContentProperty("Groups")]
	public class RibbonPage : TabItem {
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(RibbonPage));
		readonly StackPanel groupsPanel = new StackPanel { Orientation = Orientation.Horizontal };
		public RibbonPage() {
			Content = groupsPanel;
			SetBinding(HeaderProperty, new Binding("Caption") { Source = this });
		}
		public object Caption {
			get { return GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}
		public UIElementCollection Groups { get { return groupsPanel.Children; } }
	}
	[ContentProperty("Items")]
	public class RibbonPageGroup : GroupBox {
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(RibbonPageGroup));
		public static readonly DependencyProperty CaptionButtonCommandProperty = DependencyProperty.Register("CaptionButtonCommand", typeof(System.Windows.Input.ICommand), typeof(RibbonPageGroup));
		readonly ObservableCollection<BarItem> items = new ObservableCollection<BarItem>();
		readonly WrapPanel itemsPanel = new WrapPanel { Orientation = Orientation.Vertical, MaxHeight = 72 };
		public RibbonPageGroup() {
			Content = itemsPanel;
			TextBlock caption = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
			caption.SetBinding(TextBlock.TextProperty, new Binding("Caption") { Source = this });
			Button captionButton = new Button { Content = "\u2198", Padding = new Thickness(2, 0, 2, 0), Margin = new Thickness(4, 0, 0, 0) };
			captionButton.SetBinding(ButtonBase.CommandProperty, new Binding("CaptionButtonCommand") { Source = this });
			captionButton.SetBinding(VisibilityProperty, new Binding("CaptionButtonCommand") { Source = this, Converter = new NullToCollapsedConverter() });
			StackPanel header = new StackPanel { Orientation = Orientation.Horizontal };
			header.Children.Add(caption);
			header.Children.Add(captionButton);
			Header = header;
			items.CollectionChanged += (sender, e) => {
				foreach (BarItem item in e.NewItems ?? new BarItem[0]) {
					AddLogicalChild(item);
					itemsPanel.Children.Add(BarItemLinkControlCreator.Default.Create(BarItemLinkCreator.Default.Create(item)));
				}
			};
		}
		public object Caption {
			get { return GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}
		public System.Windows.Input.ICommand CaptionButtonCommand {
			get { return (System.Windows.Input.ICommand)GetValue(CaptionButtonCommandProperty); }
			set { SetValue(CaptionButtonCommandProperty, value); }
		}
		public ObservableCollection<BarItem> Items { get { return items; } }
		protected override IEnumerator LogicalChildren { get { return new object[] { itemsPanel, Header }.Concat(items).GetEnumerator(); } }
	}
	class NullToCollapsedConverter : IValueConverter {
		public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			return value != null ? Visibility.Visible : Visibility.Collapsed;
		}
		public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			throw new System.NotSupportedException();
		}
	}
}
