/* Stand-in for the framework's bar model (DevExpress.Garsator.Bars): bar items, their links, the
 * registries that create links for items, popup menus and the actions that customize them. */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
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
		public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(ICommand), typeof(BarItem));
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
		public bool IsVisible {
			get { return (bool)GetValue(IsVisibleProperty); }
			set { SetValue(IsVisibleProperty, value); }
		}
		public event ItemClickEventHandler ItemClick;
		internal virtual void PerformClick() {
			if (ItemClick != null)
				ItemClick(this, new ItemClickEventArgs(this));
			if (Command != null && Command.CanExecute(null))
				Command.Execute(null);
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
	}
	public class BarEditItem : BarItem {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BarEditItem),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
	}
	public class BarSubItem : BarItem, ILinksHolder {
		readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
		public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
		BarItemLinkCollection ILinksHolder.Links { get { return itemLinks; } }
	}
	public class BarSplitButtonItem : BarButtonItem {
		public static readonly DependencyProperty PopupControlProperty = DependencyProperty.Register("PopupControl", typeof(IPopupControl), typeof(BarSplitButtonItem),
			new PropertyMetadata(null, (d, e) => ((BarSplitButtonItem)d).OnPopupControlChanged((IPopupControl)e.OldValue, (IPopupControl)e.NewValue)));
		public IPopupControl PopupControl {
			get { return (IPopupControl)GetValue(PopupControlProperty); }
			set { SetValue(PopupControlProperty, value); }
		}
		protected virtual void OnPopupControlChanged(IPopupControl oldValue, IPopupControl newValue) {
			if (oldValue != null)
				oldValue.ClosePopup();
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
		protected BarItemLinkControlBase() {
		}
		protected BarItemLinkControlBase(BarItemLink link) {
			Link = link;
		}
		public BarItemLink Link { get; private set; }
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
			popup.Child = CreatePopupContent();
			popup.IsOpen = true;
		}
		public void ClosePopup() {
			if (popup != null)
				popup.IsOpen = false;
		}
		protected virtual UIElement CreatePopupContent() {
			StackPanel panel = new StackPanel { Background = SystemColors.MenuBrush };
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
