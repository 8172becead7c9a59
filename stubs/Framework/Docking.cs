/* Stand-in for the framework's docking layout (DevExpress.Garsator.Docking): a captioned panel, a
 * group that stacks its items, and content items. Items are logical children of their group. */
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Docking.VisualElements;

namespace DevExpress.Garsator.Docking.VisualElements {
	public class CaptionControl : ContentControl {
	}
}
namespace DevExpress.Garsator.Docking {
	public class BaseLayoutItem : ContentControl {
	}
	public class LayoutControlItem : BaseLayoutItem {
	}
	public class BaseLayoutItemCollection : ObservableCollection<BaseLayoutItem> {
		readonly LayoutGroup owner;
		internal BaseLayoutItemCollection(LayoutGroup owner) {
			this.owner = owner;
		}
		public BaseLayoutItem this[string name] { get { return this.FirstOrDefault(x => x.Name == name); } }
		protected override void InsertItem(int index, BaseLayoutItem item) {
			owner.AttachItem(item);
			base.InsertItem(index, item);
		}
		protected override void SetItem(int index, BaseLayoutItem item) {
			owner.DetachItem(this[index]);
			owner.AttachItem(item);
			base.SetItem(index, item);
		}
		protected override void RemoveItem(int index) {
			owner.DetachItem(this[index]);
			base.RemoveItem(index);
		}
		protected override void ClearItems() {
			foreach (BaseLayoutItem item in this)
				owner.DetachItem(item);
			base.ClearItems();
		}
	}
	/// <summary>
	/// This stub has no Orientation and no tabbed mode, whereas the framework's LayoutGroup lays
	/// out its items along its Orientation and can show them as tabs.
	/// </summary>
	public class LayoutGroup : BaseLayoutItem {
		readonly BaseLayoutItemCollection items;
		public LayoutGroup() {
			items = new BaseLayoutItemCollection(this);
			Content = new ItemsControl { ItemsSource = items };
			DataContextChanged += (sender, e) => OnDataContextChanged(e.NewValue);
		}
		public BaseLayoutItemCollection Items { get { return items; } }
		protected virtual void OnDataContextChanged(object value) {
		}
		internal void AttachItem(BaseLayoutItem item) {
			AddLogicalChild(item);
		}
		internal void DetachItem(BaseLayoutItem item) {
			RemoveLogicalChild(item);
		}
		protected override IEnumerator LogicalChildren { get { return items.Cast<object>().Concat(new[] { Content }).GetEnumerator(); } }
	}
	public class LayoutPanel : BaseLayoutItem {
		public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(object), typeof(LayoutPanel));
		static readonly ControlTemplate template = CreateTemplate();
		public LayoutPanel() {
			Template = template;
		}
		public object Caption {
			get { return GetValue(CaptionProperty); }
			set { SetValue(CaptionProperty, value); }
		}
		/// <summary>
		/// The template holds only the caption and the content, whereas the framework's panel
		/// header also carries buttons such as close and pin.
		/// </summary>
		static ControlTemplate CreateTemplate() {
			FrameworkElementFactory caption = new FrameworkElementFactory(typeof(CaptionControl), "PART_Caption");
			caption.SetValue(DockPanel.DockProperty, Dock.Top);
			caption.SetValue(ContentProperty, new TemplateBindingExtension(CaptionProperty));
			FrameworkElementFactory panel = new FrameworkElementFactory(typeof(DockPanel));
			panel.AppendChild(caption);
			panel.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
			return new ControlTemplate(typeof(LayoutPanel)) { VisualTree = panel };
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			FrameworkElement caption = GetTemplateChild("PART_Caption") as FrameworkElement;
			if (caption != null)
				caption.Name = "PART_Caption";
		}
	}
}
