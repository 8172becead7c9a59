/* Stand-in for the framework's gallery (DevExpress.Garsator.Bars): a plain model of groups of
 * checkable items (declared, or made from a source of groups and their item sources with the gallery's
 * group and item styles), and a control that shows a gallery as rows of toggle buttons. */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;

namespace DevExpress.Garsator.Bars {
	/// <summary>
	/// This stub has only the None and Single check modes; the framework's enum also has Multiple
	/// and SingleInGroup.
	/// </summary>
	public enum GalleryItemCheckMode {
		None,
		Single
	}
	public class GalleryItemEventArgs : EventArgs {
		public GalleryItemEventArgs(GalleryItem item) {
			Item = item;
		}
		public GalleryItem Item { get; private set; }
	}
	public delegate void GalleryItemEventHandler(object sender, GalleryItemEventArgs e);
	public class GalleryItem : FrameworkContentElement {
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(GalleryItem));
		public static readonly DependencyProperty HintProperty = DependencyProperty.Register("Hint", typeof(object), typeof(GalleryItem));
		public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(GalleryItem));
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(GalleryItem));
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(GalleryItem),
			new PropertyMetadata(false, (d, e) => ((GalleryItem)d).OnIsCheckedChanged()));
		internal GalleryItemGroup Group { get; set; }
		public object Caption {
			get { return GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}
		public object Hint {
			get { return GetValue(HintProperty); }
			set { SetValue(HintProperty, value); }
		}
		public ImageSource Glyph {
			get { return (ImageSource)GetValue(GlyphProperty); }
			set { SetValue(GlyphProperty, value); }
		}
		public ICommand Command {
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}
		public bool IsChecked {
			get { return (bool)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		void OnIsCheckedChanged() {
			if (Group != null && Group.Gallery != null)
				Group.Gallery.OnItemCheckedChanged(this);
		}
	}
	public class GalleryItemCollection : ObservableCollection<GalleryItem> {
		readonly GalleryItemGroup owner;
		internal GalleryItemCollection(GalleryItemGroup owner) {
			this.owner = owner;
		}
		protected override void InsertItem(int index, GalleryItem item) {
			item.Group = owner;
			owner.AddChild(item);
			base.InsertItem(index, item);
		}
		protected override void SetItem(int index, GalleryItem item) {
			item.Group = owner;
			base.SetItem(index, item);
		}
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			base.OnCollectionChanged(e);
			if (owner.Gallery != null)
				owner.Gallery.OnChanged();
		}
	}
	[ContentProperty("Items")]
	public class GalleryItemGroup : FrameworkContentElement {
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(GalleryItemGroup));
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(GalleryItemGroup),
			new PropertyMetadata(null, (d, e) => ((GalleryItemGroup)d).OnItemsSourceChanged()));
		readonly GalleryItemCollection items;
		public GalleryItemGroup() {
			items = new GalleryItemCollection(this);
		}
		internal Gallery Gallery { get; set; }
		public object Caption {
			get { return GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}
		public GalleryItemCollection Items { get { return items; } }
		public IEnumerable ItemsSource {
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		internal void AddChild(object child) {
			AddLogicalChild(child);
		}
		protected override IEnumerator LogicalChildren { get { return items.GetEnumerator(); } }
		void OnItemsSourceChanged() {
			Items.Clear();
			if (ItemsSource != null)
				foreach (object source in ItemsSource)
					Items.Add(new GalleryItem { DataContext = source, Style = Gallery != null ? Gallery.ItemStyle : null });
		}
	}
	public class GalleryItemGroupCollection : ObservableCollection<GalleryItemGroup> {
		readonly Gallery owner;
		internal GalleryItemGroupCollection(Gallery owner) {
			this.owner = owner;
		}
		protected override void InsertItem(int index, GalleryItemGroup item) {
			item.Gallery = owner;
			owner.AddChild(item);
			base.InsertItem(index, item);
		}
		protected override void SetItem(int index, GalleryItemGroup item) {
			item.Gallery = owner;
			base.SetItem(index, item);
		}
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			base.OnCollectionChanged(e);
			owner.OnChanged();
		}
	}
	[ContentProperty("Groups")]
	public class Gallery : FrameworkContentElement {
		public static readonly DependencyProperty GroupsSourceProperty = DependencyProperty.Register("GroupsSource", typeof(IEnumerable), typeof(Gallery),
			new PropertyMetadata(null, (d, e) => ((Gallery)d).OnGroupsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));
		public static readonly DependencyProperty ItemCheckModeProperty = DependencyProperty.Register("ItemCheckMode", typeof(GalleryItemCheckMode), typeof(Gallery));
		readonly GalleryItemGroupCollection groups;
		Style groupStyle;
		Style itemStyle;
		bool uncheckingItems;
		public Gallery() {
			groups = new GalleryItemGroupCollection(this);
		}
		public GalleryItemGroupCollection Groups { get { return groups; } }
		public IEnumerable GroupsSource {
			get { return (IEnumerable)GetValue(GroupsSourceProperty); }
			set { SetValue(GroupsSourceProperty, value); }
		}
		public GalleryItemCheckMode ItemCheckMode {
			get { return (GalleryItemCheckMode)GetValue(ItemCheckModeProperty); }
			set { SetValue(ItemCheckModeProperty, value); }
		}
		public Style GroupStyle {
			get { return groupStyle; }
			set {
				groupStyle = value;
				if (GroupsSource != null)
					CreateGroupsFromSource();
			}
		}
		public Style ItemStyle {
			get { return itemStyle; }
			set {
				itemStyle = value;
				if (GroupsSource != null)
					CreateGroupsFromSource();
			}
		}
		public DataTemplate ItemCaptionTemplate { get; set; }
		internal void AddChild(object child) {
			AddLogicalChild(child);
		}
		protected override IEnumerator LogicalChildren { get { return groups.GetEnumerator(); } }
		public event GalleryItemEventHandler ItemClick;
		public event GalleryItemEventHandler ItemChecked;
		internal event EventHandler Changed;
		internal void OnChanged() {
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
		void OnGroupsSourceChanged(IEnumerable oldValue, IEnumerable newValue) {
			INotifyCollectionChanged notifier = oldValue as INotifyCollectionChanged;
			if (notifier != null)
				notifier.CollectionChanged -= OnGroupsSourceCollectionChanged;
			notifier = newValue as INotifyCollectionChanged;
			if (notifier != null)
				notifier.CollectionChanged += OnGroupsSourceCollectionChanged;
			CreateGroupsFromSource();
		}
		void OnGroupsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			CreateGroupsFromSource();
		}
		void CreateGroupsFromSource() {
			Groups.Clear();
			if (GroupsSource != null)
				foreach (object source in GroupsSource) {
					GalleryItemGroup group = new GalleryItemGroup { DataContext = source };
					Groups.Add(group);
					group.Style = GroupStyle;
				}
		}
		internal void OnItemClick(GalleryItem item) {
			if (ItemCheckMode != GalleryItemCheckMode.None)
				item.IsChecked = true;
			if (ItemClick != null)
				BarItem.RunUserEdit(() => ItemClick(this, new GalleryItemEventArgs(item)));
			if (item.Command != null && item.Command.CanExecute(null))
				item.Command.Execute(null);
		}
		internal void OnItemCheckedChanged(GalleryItem item) {
			if (item.IsChecked && ItemCheckMode == GalleryItemCheckMode.Single && !uncheckingItems) {
				uncheckingItems = true;
				foreach (GalleryItem other in Groups.SelectMany(x => x.Items).Where(x => x != item))
					other.IsChecked = false;
				uncheckingItems = false;
			}
			if (ItemChecked != null)
				ItemChecked(this, new GalleryItemEventArgs(item));
		}
	}
	public class GalleryControl : ContentControl {
		public static readonly DependencyProperty GalleryProperty = DependencyProperty.Register("Gallery", typeof(Gallery), typeof(GalleryControl),
			new PropertyMetadata(null, (d, e) => ((GalleryControl)d).OnGalleryChanged((Gallery)e.OldValue, (Gallery)e.NewValue)));
		bool rebuildPending;
		public Gallery Gallery {
			get { return (Gallery)GetValue(GalleryProperty); }
			set { SetValue(GalleryProperty, value); }
		}
		void OnGalleryChanged(Gallery oldValue, Gallery newValue) {
			if (oldValue != null)
				oldValue.Changed -= OnGalleryContentChanged;
			if (newValue != null)
				newValue.Changed += OnGalleryContentChanged;
			OnGalleryContentChanged(this, EventArgs.Empty);
		}
		void OnGalleryContentChanged(object sender, EventArgs e) {
			if (rebuildPending)
				return;
			rebuildPending = true;
			Dispatcher.BeginInvoke(new Action(Rebuild));
		}
		void Rebuild() {
			rebuildPending = false;
			StackPanel panel = new StackPanel();
			if (Gallery != null)
				foreach (GalleryItemGroup group in Gallery.Groups) {
					TextBlock caption = new TextBlock { FontWeight = FontWeights.Bold, Margin = new Thickness(2, 4, 2, 2) };
					caption.SetBinding(TextBlock.TextProperty, new Binding("Caption") { Source = group });
					WrapPanel items = new WrapPanel();
					foreach (GalleryItem item in group.Items)
						items.Children.Add(CreateItemButton(item));
					panel.Children.Add(caption);
					panel.Children.Add(items);
				}
			Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
		}
		UIElement CreateItemButton(GalleryItem item) {
			Image glyph = new Image { Stretch = Stretch.None };
			glyph.SetBinding(Image.SourceProperty, new Binding("Glyph") { Source = item });
			ContentPresenter caption = new ContentPresenter { HorizontalAlignment = HorizontalAlignment.Center, ContentTemplate = Gallery != null ? Gallery.ItemCaptionTemplate : null };
			caption.SetBinding(ContentPresenter.ContentProperty, new Binding("Caption") { Source = item });
			StackPanel content = new StackPanel();
			content.Children.Add(glyph);
			content.Children.Add(caption);
			ToggleButton button = new ToggleButton { Content = content, Margin = new Thickness(2) };
			button.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = item, Mode = BindingMode.OneWay });
			button.SetBinding(ToolTipProperty, new Binding("Hint") { Source = item });
			button.Click += (sender, e) => {
				Gallery gallery = Gallery;
				if (gallery != null)
					gallery.OnItemClick(item);
				button.SetCurrentValue(ToggleButton.IsCheckedProperty, item.IsChecked);
			};
			return button;
		}
	}
}
