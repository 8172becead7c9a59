/* Stand-in for the framework's bar model (DevExpress.Garsator.Bars): bar items, their links, the
 * registries that create links for items, the link controls that show them (a button, a toggle button,
 * an editor, a drop-down list of links), popup menus and the actions that customize them. An item runs its
 * command when clicked or edited by the user. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Ribbon;

namespace DevExpress.Garsator.Bars {
	public delegate T CreateObjectMethod<T>(object arg);
	public enum BarItemDisplayMode {
		Default,
		Content
	}
	public class ItemClickEventArgs : EventArgs {
		public ItemClickEventArgs(BarItem item) {
			Item = item;
		}
		public BarItem Item { get; private set; }
	}
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);
	public interface IPopupControl {
		void ShowPopup(UIElement placementTarget);
		void ClosePopup();
	}
	public interface ILinksHolder {
		BarItemLinkCollection Links { get; }
	}
	public interface IBarManagerControllerAction {
		void Execute(DependencyObject context);
	}
	public class BarManagerActionCollection : ObservableCollection<IBarManagerControllerAction> {
	}
	public class BarManagerMenuController {
		readonly BarManagerActionCollection actions = new BarManagerActionCollection();
		public BarManagerActionCollection Actions { get { return actions; } }
	}
	public class BarItem : FrameworkContentElement {
		public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(BarItem));
		public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(BarItem));
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(BarItem),
			new PropertyMetadata(null, (d, e) => ((BarItem)d).OnCommandChanged((ICommand)e.OldValue, (ICommand)e.NewValue)));
		public static readonly DependencyProperty CommandParameterProperty = DependencyProperty.Register("CommandParameter", typeof(object), typeof(BarItem),
			new PropertyMetadata(null, (d, e) => d.CoerceValue(IsEnabledProperty)));
		public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register("IsVisible", typeof(bool), typeof(BarItem), new PropertyMetadata(true));
		public object Content {
			get { return GetValue(ContentProperty); }
			set { SetValue(ContentProperty, value); }
		}
		public ImageSource Glyph {
			get { return (ImageSource)GetValue(GlyphProperty); }
			set { SetValue(GlyphProperty, value); }
		}
		public ICommand Command {
			get { return (ICommand)GetValue(CommandProperty); }
			set { SetValue(CommandProperty, value); }
		}
		public object CommandParameter {
			get { return GetValue(CommandParameterProperty); }
			set { SetValue(CommandParameterProperty, value); }
		}
		public bool IsVisible {
			get { return (bool)GetValue(IsVisibleProperty); }
			set { SetValue(IsVisibleProperty, value); }
		}
		public event ItemClickEventHandler ItemClick;
		internal virtual void PerformClick() {
			if (ItemClick != null)
				ItemClick(this, new ItemClickEventArgs(this));
			ExecuteCommand(CommandParameter);
		}
		internal void ExecuteCommand(object parameter) {
			if (Command != null && Command.CanExecute(parameter))
				Command.Execute(parameter);
		}
		// An EditValue change runs the command only while a user's edit runs (a gallery item click), not when a
		// state refresh sets the value.
		static int userEdits;
		internal static void RunUserEdit(Action edit) {
			userEdits++;
			try {
				edit();
			}
			finally {
				userEdits--;
			}
		}
		void OnCommandChanged(ICommand oldValue, ICommand newValue) {
			if (oldValue != null)
				oldValue.CanExecuteChanged -= OnCanExecuteChanged;
			if (newValue != null)
				newValue.CanExecuteChanged += OnCanExecuteChanged;
			CoerceValue(IsEnabledProperty);
		}
		void OnCanExecuteChanged(object sender, EventArgs e) {
			CoerceValue(IsEnabledProperty);
		}
		protected override bool IsEnabledCore { get { return base.IsEnabledCore && (Command == null || Command.CanExecute(CommandParameter)); } }
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if (e.Property.Name == "EditValue" && userEdits > 0)
				ExecuteCommand(e.NewValue);
		}
		internal virtual FrameworkElement CreateLinkContent(BarItemLink link) {
			Button button = new Button { Margin = new Thickness(1) };
			BarItemLinkControlBase.BindContent(button, this);
			button.Click += (sender, e) => {
				link.OnClick();
				BarItemLinkControlBase.ClosePopups(button);
			};
			return button;
		}
	}
	public class BarButtonItem : BarItem {
		public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register("ContentTemplate", typeof(DataTemplate), typeof(BarButtonItem));
		public static readonly DependencyProperty BarItemDisplayModeProperty = DependencyProperty.Register("BarItemDisplayMode", typeof(BarItemDisplayMode), typeof(BarButtonItem));
		public DataTemplate ContentTemplate {
			get { return (DataTemplate)GetValue(ContentTemplateProperty); }
			set { SetValue(ContentTemplateProperty, value); }
		}
		public BarItemDisplayMode BarItemDisplayMode {
			get { return (BarItemDisplayMode)GetValue(BarItemDisplayModeProperty); }
			set { SetValue(BarItemDisplayModeProperty, value); }
		}
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			ContentControl button = (ContentControl)base.CreateLinkContent(link);
			button.SetBinding(ContentControl.ContentTemplateProperty, new Binding("ContentTemplate") { Source = this });
			return button;
		}
	}
	public class BarCheckItem : BarItem {
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(BarCheckItem),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public bool? IsChecked {
			get { return (bool?)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		internal override void PerformClick() {
			SetCurrentValue(IsCheckedProperty, IsChecked != true);
			base.PerformClick();
		}
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			ToggleButton button = new ToggleButton { Margin = new Thickness(1) };
			BarItemLinkControlBase.BindContent(button, this);
			button.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = this, Mode = BindingMode.OneWay });
			button.Click += (sender, e) => {
				link.OnClick();
				button.SetCurrentValue(ToggleButton.IsCheckedProperty, IsChecked);
			};
			return button;
		}
	}
	[ContentProperty("EditSettings")]
	public class BarEditItem : BarItem {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BarEditItem),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public static readonly DependencyProperty EditSettingsProperty = DependencyProperty.Register("EditSettings", typeof(BaseEditSettings), typeof(BarEditItem),
			new PropertyMetadata(null, (d, e) => ((BarEditItem)d).OnEditSettingsChanged(e.OldValue, e.NewValue)));
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public BaseEditSettings EditSettings {
			get { return (BaseEditSettings)GetValue(EditSettingsProperty); }
			set { SetValue(EditSettingsProperty, value); }
		}
		public DataTemplate EditTemplate { get; set; }
		public double EditWidth { get; set; }
		void OnEditSettingsChanged(object oldValue, object newValue) {
			if (oldValue != null)
				RemoveLogicalChild(oldValue);
			if (newValue != null)
				AddLogicalChild(newValue);
		}
		protected override IEnumerator LogicalChildren { get { return new object[] { EditSettings }.Where(x => x != null).GetEnumerator(); } }
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			FrameworkElement editor = EditTemplate != null ? (FrameworkElement)EditTemplate.LoadContent() : EditSettings != null ? EditSettings.CreateEditor(EditorOptimizationMode.Disabled) : null;
			if (editor == null)
				return base.CreateLinkContent(link);
			editor.Margin = new Thickness(1);
			if (EditWidth > 0)
				editor.Width = EditWidth;
			editor.SetBinding(FrameworkElement.ToolTipProperty, new Binding("ToolTip") { Source = this });
			editor.SetBinding(UIElement.IsEnabledProperty, new Binding("IsEnabled") { Source = this });
			if (editor is BaseEdit) {
				((BaseEdit)editor).EditValuePostMode = PostMode.Delayed;
				editor.SetBinding(BaseEdit.EditValueProperty, new Binding("EditValue") { Source = this, Mode = BindingMode.TwoWay, NotifyOnSourceUpdated = true });
				editor.SourceUpdated += (sender, e) => ExecuteCommand(EditValue);
			}
			return editor;
		}
	}
	[ContentProperty("Items")]
	public class BarLinkContainerItem : BarItem, ILinksHolder {
		public static readonly DependencyProperty ItemLinksSourceProperty = DependencyProperty.Register("ItemLinksSource", typeof(IEnumerable), typeof(BarLinkContainerItem));
		readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
		readonly ObservableCollection<BarItem> items = new ObservableCollection<BarItem>();
		public BarLinkContainerItem() {
			items.CollectionChanged += (sender, e) => {
				foreach (BarItem item in e.NewItems ?? new BarItem[0]) {
					AddLogicalChild(item);
					itemLinks.Add(item);
				}
			};
		}
		public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
		BarItemLinkCollection ILinksHolder.Links { get { return itemLinks; } }
		public ObservableCollection<BarItem> Items { get { return items; } }
		public IEnumerable ItemLinksSource {
			get { return (IEnumerable)GetValue(ItemLinksSourceProperty); }
			set { SetValue(ItemLinksSourceProperty, value); }
		}
		protected override IEnumerator LogicalChildren { get { return items.GetEnumerator(); } }
		internal IEnumerable<BarItemLink> GetLinks() {
			IEnumerable<BarItemLink> sourceLinks = ItemLinksSource != null ? ItemLinksSource.OfType<BarItem>().Select(x => BarItemLinkCreator.Default.Create(x)) : new BarItemLink[0];
			return ItemLinks.OfType<BarItemLink>().Concat(sourceLinks);
		}
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			return BarItemLinkControlCreator.Default.CreatePanel(GetLinks(), Orientation.Vertical);
		}
	}
	public class BarButtonGroup : BarLinkContainerItem {
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			return BarItemLinkControlCreator.Default.CreatePanel(GetLinks(), Orientation.Horizontal);
		}
	}
	public class BarSubItem : BarLinkContainerItem {
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			Button button = new Button { Margin = new Thickness(1), ContentStringFormat = "{0} \u25BE" };
			BarItemLinkControlBase.BindContent(button, this);
			button.Click += (sender, e) => BarItemLinkControlBase.ShowPopup(button, BarItemLinkControlCreator.Default.CreatePanel(GetLinks(), Orientation.Vertical));
			return button;
		}
	}
	[ContentProperty("PopupControl")]
	public class BarSplitButtonItem : BarButtonItem {
		public static readonly DependencyProperty PopupControlProperty = DependencyProperty.Register("PopupControl", typeof(IPopupControl), typeof(BarSplitButtonItem),
			new PropertyMetadata(null, (d, e) => ((BarSplitButtonItem)d).OnPopupControlChanged((IPopupControl)e.OldValue, (IPopupControl)e.NewValue)));
		public IPopupControl PopupControl {
			get { return (IPopupControl)GetValue(PopupControlProperty); }
			set { SetValue(PopupControlProperty, value); }
		}
		protected virtual void OnPopupControlChanged(IPopupControl oldValue, IPopupControl newValue) {
			if (oldValue != null) {
				oldValue.ClosePopup();
				RemoveLogicalChild(oldValue);
			}
			if (newValue != null)
				AddLogicalChild(newValue);
		}
		protected override IEnumerator LogicalChildren { get { return new object[] { PopupControl }.Where(x => x != null).GetEnumerator(); } }
		internal override FrameworkElement CreateLinkContent(BarItemLink link) {
			Button arrow = new Button { Content = "\u25BE", Margin = new Thickness(0, 1, 1, 1) };
			arrow.Click += (sender, e) => {
				if (PopupControl != null)
					PopupControl.ShowPopup(arrow);
			};
			DockPanel panel = new DockPanel();
			DockPanel.SetDock(arrow, Dock.Right);
			panel.Children.Add(arrow);
			panel.Children.Add(base.CreateLinkContent(link));
			return panel;
		}
	}
	public class BarItemLinkBase : FrameworkContentElement {
	}
	public class BarItemLink : BarItemLinkBase {
		public BarItem Item { get; internal set; }
		protected internal virtual void OnClick() {
			if (Item != null)
				Item.PerformClick();
		}
	}
	public class BarSplitButtonItemLink : BarItemLink {
	}
	public class BarItemLinkCollection : ObservableCollection<BarItemLinkBase> {
		public BarItemLink Add(BarItem item) {
			BarItemLink link = BarItemLinkCreator.Default.Create(item);
			Add(link);
			return link;
		}
	}
	public class BarItemLinkControlBase : Control {
		static readonly BooleanToVisibilityConverter visibilityConverter = new BooleanToVisibilityConverter();
		BarItemLink link;
		FrameworkElement content;
		protected BarItemLinkControlBase() {
		}
		protected BarItemLinkControlBase(BarItemLink link) {
			Link = link;
		}
		public BarItemLink Link {
			get { return link; }
			internal set {
				if (link != null)
					return;
				link = value;
				SetBinding(VisibilityProperty, new Binding("IsVisible") { Source = link.Item, Converter = visibilityConverter });
			}
		}
		protected override Size MeasureOverride(Size constraint) {
			if (content == null && link != null) {
				content = link.Item.CreateLinkContent(link);
				AddVisualChild(content);
			}
			return base.MeasureOverride(constraint);
		}
		protected override int VisualChildrenCount { get { return content != null ? 1 : 0; } }
		protected override Visual GetVisualChild(int index) {
			return content;
		}
		internal static void BindContent(ContentControl control, BarItem item) {
			control.SetBinding(ContentControl.ContentProperty, new Binding("Content") { Source = item });
			control.SetBinding(ToolTipProperty, new Binding("ToolTip") { Source = item });
			control.SetBinding(IsEnabledProperty, new Binding("IsEnabled") { Source = item });
		}
		internal static void ShowPopup(UIElement placementTarget, UIElement content) {
			new Popup { PlacementTarget = placementTarget, StaysOpen = false, Child = new Border { Child = content, Background = SystemColors.MenuBrush, BorderBrush = SystemColors.ActiveBorderBrush, BorderThickness = new Thickness(1) }, IsOpen = true };
		}
		internal static void ClosePopups(DependencyObject element) {
			for (Popup popup = FindPopup(element); popup != null; popup = FindPopup(popup.PlacementTarget))
				popup.IsOpen = false;
		}
		static Popup FindPopup(DependencyObject element) {
			while (element != null && !(element is Popup))
				element = LogicalTreeHelper.GetParent(element) ?? (element is Visual ? VisualTreeHelper.GetParent(element) : null);
			return (Popup)element;
		}
	}
	public class BarItemLinkControl : BarItemLinkControlBase {
	}
	public class BarSplitButtonItemLinkControl : BarItemLinkControlBase {
		public BarSplitButtonItemLinkControl(BarSplitButtonItemLink link) : base(link) {
		}
	}
	public class BarItemLinkCreator {
		static readonly BarItemLinkCreator defaultCreator = new BarItemLinkCreator();
		readonly Dictionary<Type, CreateObjectMethod<BarItemLink>> creators = new Dictionary<Type, CreateObjectMethod<BarItemLink>>();
		BarItemLinkCreator() {
			RegisterObject(typeof(BarSplitButtonItem), typeof(BarSplitButtonItemLink), x => new BarSplitButtonItemLink());
			RegisterObject(typeof(RibbonGalleryBarItem), typeof(RibbonGalleryBarItemLink), x => new RibbonGalleryBarItemLink());
		}
		public static BarItemLinkCreator Default { get { return defaultCreator; } }
		public void RegisterObject(Type itemType, Type linkType, CreateObjectMethod<BarItemLink> createMethod) {
			creators[itemType] = createMethod;
		}
		internal BarItemLink Create(BarItem item) {
			BarItemLink link = null;
			for (Type type = item.GetType(); link == null && type != null; type = type.BaseType) {
				CreateObjectMethod<BarItemLink> create;
				if (creators.TryGetValue(type, out create))
					link = create(item);
			}
			link = link ?? new BarItemLink();
			link.Item = item;
			return link;
		}
	}
	public class BarItemLinkControlCreator {
		static readonly BarItemLinkControlCreator defaultCreator = new BarItemLinkControlCreator();
		readonly Dictionary<Type, CreateObjectMethod<BarItemLinkControlBase>> creators = new Dictionary<Type, CreateObjectMethod<BarItemLinkControlBase>>();
		BarItemLinkControlCreator() {
		}
		public static BarItemLinkControlCreator Default { get { return defaultCreator; } }
		public void RegisterObject(Type linkType, Type linkControlType, CreateObjectMethod<BarItemLinkControlBase> createMethod) {
			creators[linkType] = createMethod;
		}
		internal BarItemLinkControlBase Create(BarItemLink link) {
			BarItemLinkControlBase linkControl = null;
			for (Type type = link.GetType(); linkControl == null && type != null; type = type.BaseType) {
				CreateObjectMethod<BarItemLinkControlBase> create;
				if (creators.TryGetValue(type, out create))
					linkControl = create(link);
			}
			linkControl = linkControl ?? new BarItemLinkControl();
			linkControl.Link = link;
			return linkControl;
		}
		internal Panel CreatePanel(IEnumerable<BarItemLink> links, Orientation orientation) {
			StackPanel panel = new StackPanel { Orientation = orientation };
			foreach (BarItemLink link in links)
				panel.Children.Add(Create(link));
			return panel;
		}
	}
	public class PopupMenu : FrameworkContentElement, ILinksHolder, IPopupControl {
		readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
		readonly BarManagerActionCollection customizations = new BarManagerActionCollection();
		Popup popup;
		public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
		BarItemLinkCollection ILinksHolder.Links { get { return itemLinks; } }
		public BarManagerActionCollection Customizations { get { return customizations; } }
		public event CancelEventHandler Opening;
		public event EventHandler Closed;
		public void ShowPopup(UIElement placementTarget) {
			CancelEventArgs e = new CancelEventArgs();
			if (Opening != null)
				Opening(this, e);
			if (e.Cancel)
				return;
			foreach (IBarManagerControllerAction action in Customizations)
				action.Execute(this);
			if (popup == null) {
				popup = new Popup { StaysOpen = false };
				popup.Closed += (sender, args) => {
					if (Closed != null)
						Closed(this, EventArgs.Empty);
				};
			}
			popup.PlacementTarget = placementTarget;
			popup.Placement = PlacementMode.MousePoint;
			popup.Child = CreatePopupContent();
			popup.IsOpen = true;
		}
		public void ClosePopup() {
			if (popup != null)
				popup.IsOpen = false;
		}
		protected virtual UIElement CreatePopupContent() {
			StackPanel panel = new StackPanel { Background = SystemColors.MenuBrush };
			// Each visible link becomes a plain button whose content, template and enabled state
			// are copied once when the menu opens. So in this stub a check item shows no check
			// mark and a sub item opens no submenu, unlike the framework's popup menu, which draws
			// such items with their own link controls.
			foreach (BarItemLink link in ItemLinks.OfType<BarItemLink>().Where(x => x.Item != null && x.Item.IsVisible)) {
				BarButtonItem buttonItem = link.Item as BarButtonItem;
				Button button = new Button { Content = link.Item.Content, ContentTemplate = buttonItem != null ? buttonItem.ContentTemplate : null, IsEnabled = link.Item.IsEnabled };
				button.Click += (sender, e) => {
					ClosePopup();
					link.OnClick();
				};
				panel.Children.Add(button);
			}
			return panel;
		}
	}
	public abstract class RemoveBarItemLinkAction : DependencyObject, IBarManagerControllerAction {
		public static readonly DependencyProperty TargetProperty = DependencyProperty.Register("Target", typeof(object), typeof(RemoveBarItemLinkAction));
		DependencyObject context;
		public object Target {
			get { return GetValue(TargetProperty); }
			set { SetValue(TargetProperty, value); }
		}
		public void Execute(DependencyObject context) {
			this.context = context;
			ExecuteCore(context);
		}
		protected abstract void ExecuteCore(DependencyObject context);
		protected ILinksHolder GetTarget(object target) {
			return (target ?? context) as ILinksHolder;
		}
	}
}
