/* Stand-in for the framework's list and popup editors (DevExpress.Garsator.Editors): combo box, list
 * box, date and color editors. A list editor keeps EditValue, SelectedIndex and SelectedItem in step
 * with a plain WPF ListBox. */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Popups;
using DevExpress.Garsator.Editors.Settings;

namespace DevExpress.Garsator.Editors {
	public enum PopupCloseMode {
		Normal,
		Cancel
	}
	public class ListItemCollection : ObservableCollection<object> {
		int updateCount;
		bool changed;
		public void BeginUpdate() {
			updateCount++;
		}
		public void EndUpdate() {
			if (--updateCount == 0 && changed) {
				changed = false;
				base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
			}
		}
		protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e) {
			if (updateCount > 0)
				changed = true;
			else
				base.OnCollectionChanged(e);
		}
	}
	public class ListBoxEditItem : ListBoxItem {
	}
	interface IListEdit {
		void OnListPropertyChanged(DependencyPropertyChangedEventArgs e);
	}
	sealed class ListEditLogic {
		readonly BaseEdit edit;
		IEnumerable items;
		bool syncing;
		internal ListEditLogic(BaseEdit edit) {
			this.edit = edit;
			List = new PopupListBox();
			PostSelection = true;
			List.SelectionChanged += (sender, e) => {
				if (!syncing && e.OriginalSource == List)
					Sync(null, PostSelection);
			};
		}
		internal PopupListBox List { get; private set; }
		internal bool PostSelection { get; set; }
		internal IEnumerable Items {
			set {
				items = value;
				if (edit.GetValue(ListBoxEdit.ItemsSourceProperty) == null)
					SetSource(value);
			}
		}
		internal object GetItemValue(object item) {
			return GetMember(item, (string)edit.GetValue(ListBoxEdit.ValueMemberProperty));
		}
		internal object GetItemDisplay(object item) {
			return GetMember(item, (string)edit.GetValue(ListBoxEdit.DisplayMemberProperty));
		}
		static object GetMember(object item, string member) {
			if (item == null || string.IsNullOrEmpty(member))
				return item;
			PropertyDescriptor property = TypeDescriptor.GetProperties(item)[member];
			return property != null ? property.GetValue(item) : null;
		}
		internal object FindItem(object value) {
			return List.Items.Cast<object>().FirstOrDefault(x => Equals(GetItemValue(x), value));
		}
		object SelectedValue {
			get {
				if (List.SelectionMode == SelectionMode.Single)
					return GetItemValue(List.SelectedItem);
				return List.SelectedItems.Cast<object>().Select(GetItemValue).ToList();
			}
		}
		void SelectValue(object value) {
			if (List.SelectionMode == SelectionMode.Single) {
				List.SelectedItem = FindItem(value);
				return;
			}
			List.SelectedItems.Clear();
			IEnumerable values = value as IEnumerable;
			if (values != null && !(value is string))
				foreach (object item in values.Cast<object>().Select(FindItem).Where(x => x != null))
					List.SelectedItems.Add(item);
		}
		void SetSource(IEnumerable source) {
			object value = edit.EditValue;
			int index = (int)edit.GetValue(ListBoxEdit.SelectedIndexProperty);
			Sync(() => {
				List.ItemsSource = source;
				if (value != null)
					SelectValue(value);
				else if (index < List.Items.Count)
					List.SelectedIndex = index;
			}, value == null);
		}
		void Sync(Action change, bool postValue) {
			syncing = true;
			try {
				if (change != null)
					change();
				edit.SetCurrentValue(ListBoxEdit.SelectedItemProperty, List.SelectedItem);
				edit.SetCurrentValue(ListBoxEdit.SelectedIndexProperty, List.SelectedIndex);
				if (postValue)
					edit.SetCurrentValue(BaseEdit.EditValueProperty, SelectedValue);
			}
			finally {
				syncing = false;
			}
		}
		internal void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			if (e.Property == ListBoxEdit.DisplayMemberProperty)
				List.DisplayMemberPath = (string)e.NewValue;
			else if (syncing)
				return;
			else if (e.Property == ListBoxEdit.ItemsSourceProperty)
				SetSource((IEnumerable)e.NewValue ?? items);
			else if (e.Property == ListBoxEdit.SelectedIndexProperty) {
				int index = (int)e.NewValue;
				if (index < List.Items.Count)
					Sync(() => List.SelectedIndex = index, true);
			}
			else if (e.Property == ListBoxEdit.SelectedItemProperty)
				Sync(() => List.SelectedItem = e.NewValue, true);
		}
		internal void OnEditValueChanged(object value) {
			if (!syncing)
				Sync(() => SelectValue(value), false);
		}
	}
	public class ListBoxEdit : BaseEdit, IListEdit {
		public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(ListBoxEdit),
			new FrameworkPropertyMetadata(null, OnListPropertyChanged));
		public static readonly DependencyProperty DisplayMemberProperty = DependencyProperty.Register("DisplayMember", typeof(string), typeof(ListBoxEdit),
			new FrameworkPropertyMetadata(null, OnListPropertyChanged));
		public static readonly DependencyProperty ValueMemberProperty = DependencyProperty.Register("ValueMember", typeof(string), typeof(ListBoxEdit),
			new FrameworkPropertyMetadata(null, OnListPropertyChanged));
		public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(ListBoxEdit),
			new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnListPropertyChanged));
		public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ListBoxEdit),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnListPropertyChanged));
		static void OnListPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			((IListEdit)d).OnListPropertyChanged(e);
		}
		ListEditLogic logic;
		ListItemCollection items;
		object styleSettings;
		protected override FrameworkElement CreateEditCore() {
			logic = new ListEditLogic(this);
			items = new ListItemCollection();
			logic.Items = items;
			return logic.List;
		}
		public IEnumerable ItemsSource {
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public string DisplayMember {
			get { return (string)GetValue(DisplayMemberProperty); }
			set { SetValue(DisplayMemberProperty, value); }
		}
		public string ValueMember {
			get { return (string)GetValue(ValueMemberProperty); }
			set { SetValue(ValueMemberProperty, value); }
		}
		public int SelectedIndex {
			get { return (int)GetValue(SelectedIndexProperty); }
			set { SetValue(SelectedIndexProperty, value); }
		}
		public object SelectedItem {
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}
		public ListItemCollection Items { get { return items; } }
		public IList SelectedItems { get { return logic.List.SelectedItems; } }
		public SelectionMode SelectionMode {
			get { return logic.List.SelectionMode; }
			set { logic.List.SelectionMode = value; }
		}
		public object StyleSettings {
			get { return styleSettings; }
			set {
				styleSettings = value;
				if (value is CheckedListBoxEditStyleSettings)
					SelectionMode = SelectionMode.Multiple;
			}
		}
		public event RoutedEventHandler SelectedIndexChanged;
		public void UnSelectAll() {
			logic.List.UnselectAll();
		}
		void IListEdit.OnListPropertyChanged(DependencyPropertyChangedEventArgs e) {
			logic.OnPropertyChanged(e);
			if (e.Property == SelectedIndexProperty && SelectedIndexChanged != null)
				SelectedIndexChanged(this, new RoutedEventArgs(null, this));
		}
		protected override void OnEditValueChanged(object oldValue, object newValue) {
			base.OnEditValueChanged(oldValue, newValue);
			logic.OnEditValueChanged(newValue);
		}
	}
	public class PopupBaseEdit : ButtonEdit {
		public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(PopupBaseEdit),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((PopupBaseEdit)d).OnIsPopupOpenChanged((bool)e.NewValue)));
		Popup popup;
		PopupCloseMode closeMode = PopupCloseMode.Cancel;
		public PopupBaseEdit() {
			PopupMaxHeight = double.PositiveInfinity;
		}
		public bool IsPopupOpen {
			get { return (bool)GetValue(IsPopupOpenProperty); }
			set { SetValue(IsPopupOpenProperty, value); }
		}
		public double PopupMaxHeight { get; set; }
		public FrameworkElement PopupElement { get { return popup != null ? (FrameworkElement)popup.Child : null; } }
		protected override void AddButtons(ButtonsControl buttons) {
			ToggleButton button = new ToggleButton { Name = "PART_PopupButton", Content = "\u25BE", Focusable = false };
			button.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsPopupOpen") { Source = this, Mode = BindingMode.TwoWay });
			buttons.Items.Add(button);
		}
		public void ShowPopup() {
			SetCurrentValue(IsPopupOpenProperty, true);
		}
		public void ClosePopup() {
			if (!IsPopupOpen)
				return;
			closeMode = PopupCloseMode.Normal;
			SetCurrentValue(IsPopupOpenProperty, false);
		}
		protected virtual FrameworkElement CreatePopupContent() {
			return null;
		}
		protected virtual object GetPopupValue() {
			return EditValue;
		}
		void OnIsPopupOpenChanged(bool open) {
			if (open) {
				if (popup == null) {
					popup = new Popup { StaysOpen = false, PlacementTarget = this, Child = CreatePopupContent() };
					popup.Closed += (sender, e) => SetCurrentValue(IsPopupOpenProperty, false);
				}
				if (popup.Child != null) {
					((FrameworkElement)popup.Child).MaxHeight = PopupMaxHeight;
					((FrameworkElement)popup.Child).MinWidth = ActualWidth;
				}
				popup.IsOpen = true;
				OnPopupOpened();
				return;
			}
			if (popup != null)
				popup.IsOpen = false;
			PopupCloseMode mode = closeMode;
			closeMode = PopupCloseMode.Cancel;
			RaisePopupClosed(mode, GetPopupValue());
		}
		protected virtual void OnPopupOpened() {
		}
		protected virtual void OnPopupClosed() {
		}
		protected virtual void RaisePopupClosed(PopupCloseMode mode, object value) {
			if (mode == PopupCloseMode.Normal)
				SetCurrentValue(EditValueProperty, value);
			OnPopupClosed();
		}
		protected virtual void ClosePopupOnClick() {
			ClosePopup();
		}
		protected virtual void BeforePreviewKeyDown(KeyEventArgs e) {
			if (!IsPopupOpen)
				return;
			if (e.Key == Key.Enter)
				ClosePopup();
			else if (e.Key == Key.Escape)
				SetCurrentValue(IsPopupOpenProperty, false);
			else
				return;
			e.Handled = true;
		}
		protected override void OnPreviewKeyDown(KeyEventArgs e) {
			BeforePreviewKeyDown(e);
			if (!e.Handled)
				base.OnPreviewKeyDown(e);
		}
	}
	public class ComboBoxEdit : PopupBaseEdit, IListEdit {
		public static readonly DependencyProperty ItemsSourceProperty = ListBoxEdit.ItemsSourceProperty.AddOwner(typeof(ComboBoxEdit));
		public static readonly DependencyProperty DisplayMemberProperty = ListBoxEdit.DisplayMemberProperty.AddOwner(typeof(ComboBoxEdit));
		public static readonly DependencyProperty ValueMemberProperty = ListBoxEdit.ValueMemberProperty.AddOwner(typeof(ComboBoxEdit));
		public static readonly DependencyProperty SelectedIndexProperty = ListBoxEdit.SelectedIndexProperty.AddOwner(typeof(ComboBoxEdit));
		public static readonly DependencyProperty SelectedItemProperty = ListBoxEdit.SelectedItemProperty.AddOwner(typeof(ComboBoxEdit));
		ListEditLogic logic;
		IValueConverter displayTextConverter;
		protected override FrameworkElement CreateEditCore() {
			logic = new ListEditLogic(this);
			logic.List.PreviewMouseLeftButtonUp += (sender, e) => {
				if (LayoutHelper.FindParentObject<ListBoxEditItem>(e.OriginalSource as DependencyObject) != null)
					ClosePopupOnClick();
			};
			FrameworkElement core = base.CreateEditCore();
			logic.Items = Items;
			return core;
		}
		public IEnumerable ItemsSource {
			get { return (IEnumerable)GetValue(ItemsSourceProperty); }
			set { SetValue(ItemsSourceProperty, value); }
		}
		public string DisplayMember {
			get { return (string)GetValue(DisplayMemberProperty); }
			set { SetValue(DisplayMemberProperty, value); }
		}
		public string ValueMember {
			get { return (string)GetValue(ValueMemberProperty); }
			set { SetValue(ValueMemberProperty, value); }
		}
		public int SelectedIndex {
			get { return (int)GetValue(SelectedIndexProperty); }
			set { SetValue(SelectedIndexProperty, value); }
		}
		public object SelectedItem {
			get { return GetValue(SelectedItemProperty); }
			set { SetValue(SelectedItemProperty, value); }
		}
		public ListItemCollection Items { get { return ((ComboBoxEditSettings)Settings).Items; } }
		public bool ApplyItemTemplateToSelectedItem { get; set; }
		public IValueConverter DisplayTextConverter {
			get { return displayTextConverter; }
			set {
				displayTextConverter = value;
				UpdateText();
			}
		}
		internal override void OnSettingsChanged() {
			base.OnSettingsChanged();
			if (logic != null)
				logic.Items = Items;
		}
		void IListEdit.OnListPropertyChanged(DependencyPropertyChangedEventArgs e) {
			logic.OnPropertyChanged(e);
			if (e.Property == DisplayMemberProperty || e.Property == ValueMemberProperty)
				UpdateText();
		}
		protected override void OnEditValueChanged(object oldValue, object newValue) {
			logic.OnEditValueChanged(newValue);
			base.OnEditValueChanged(oldValue, newValue);
		}
		protected override string GetDisplayText(object value) {
			if (DisplayTextConverter != null)
				return Convert.ToString(DisplayTextConverter.Convert(value, typeof(string), null, CultureInfo.CurrentCulture), CultureInfo.CurrentCulture);
			object item = logic.FindItem(value);
			object display = item != null ? logic.GetItemDisplay(item) : value;
			// an image member shows in the box as the image, as the list shows it, not as its type's name
			TextBox box = VisualTreeEnumerator.Enumerate(EditCore).OfType<TextBox>().FirstOrDefault();
			if (box != null && display is ImageSource)
				box.Background = new ImageBrush((ImageSource)display) { Stretch = Stretch.None, AlignmentX = AlignmentX.Left };
			else if (box != null)
				box.ClearValue(BackgroundProperty);
			return display is ImageSource ? string.Empty : base.GetDisplayText(display);
		}
		protected override FrameworkElement CreatePopupContent() {
			return logic.List;
		}
		protected override object GetPopupValue() {
			return logic.List.SelectedItem != null ? logic.GetItemValue(logic.List.SelectedItem) : EditValue;
		}
		protected override void OnPopupOpened() {
			logic.PostSelection = false;
			base.OnPopupOpened();
		}
		protected override void OnPopupClosed() {
			logic.PostSelection = true;
			base.OnPopupClosed();
		}
	}
	public class DateEdit : PopupBaseEdit {
		System.Windows.Controls.Calendar calendar;
		bool settingDate;
		public DateTime DateTime {
			get { return EditValue is DateTime ? (DateTime)EditValue : System.DateTime.MinValue; }
			set { SetCurrentValue(EditValueProperty, value); }
		}
		protected override FrameworkElement CreatePopupContent() {
			calendar = new System.Windows.Controls.Calendar();
			calendar.SelectedDatesChanged += (sender, e) => {
				if (!settingDate)
					ClosePopupOnClick();
			};
			return calendar;
		}
		protected override void OnPopupOpened() {
			settingDate = true;
			calendar.SelectedDate = EditValue as DateTime?;
			calendar.DisplayDate = calendar.SelectedDate ?? System.DateTime.Today;
			settingDate = false;
			base.OnPopupOpened();
		}
		protected override object GetPopupValue() {
			return calendar != null && calendar.SelectedDate.HasValue ? calendar.SelectedDate.Value : EditValue;
		}
		protected override string GetDisplayText(object value) {
			return value is DateTime ? ((DateTime)value).ToString("d", CultureInfo.CurrentCulture) : base.GetDisplayText(value);
		}
		protected override object ParseText(string text) {
			DateTime value;
			return System.DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out value) ? value : (object)text;
		}
	}
	/// <summary>
	/// The picked colour reaches callers only through EditValue in this stub, while the library's
	/// PopupColorEdit also exposes it as a Color property.
	/// </summary>
	public class PopupColorEdit : PopupBaseEdit {
		Color? pickedColor;
		public PopupColorEdit() {
			IsTextEditable = false;
		}
		protected override FrameworkElement CreatePopupContent() {
			WrapPanel palette = new WrapPanel { Width = 16 * 14 };
			foreach (PropertyInfo property in typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static)) {
				Color color = (Color)property.GetValue(null, null);
				Button swatch = new Button { Width = 16, Height = 16, Background = new SolidColorBrush(color), ToolTip = property.Name };
				swatch.Click += (sender, e) => {
					pickedColor = color;
					ClosePopupOnClick();
				};
				palette.Children.Add(swatch);
			}
			return palette;
		}
		protected override void OnPopupOpened() {
			pickedColor = null;
			base.OnPopupOpened();
		}
		protected override object GetPopupValue() {
			return pickedColor.HasValue ? pickedColor.Value : EditValue;
		}
		// a colour picked again is passed on again, so that its bar item applies it to another selection
		protected override void RaisePopupClosed(PopupCloseMode mode, object value) {
			bool again = mode == PopupCloseMode.Normal && pickedColor.HasValue && Equals(EditValue, value);
			base.RaisePopupClosed(mode, value);
			BindingExpression binding = GetBindingExpression(EditValueProperty);
			if (again && binding != null)
				binding.UpdateSource();
		}
	}
}
namespace DevExpress.Garsator.Editors.Popups {
	public class PopupListBox : ListBox {
		protected override DependencyObject GetContainerForItemOverride() {
			return new ListBoxEditItem();
		}
		protected override bool IsItemItsOwnContainerOverride(object item) {
			return item is ListBoxEditItem;
		}
		// an item whose display member is an image shows the image, not its type's name
		protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
			base.PrepareContainerForItemOverride(element, item);
			PropertyDescriptor property = item != null && !string.IsNullOrEmpty(DisplayMemberPath) ? TypeDescriptor.GetProperties(item)[DisplayMemberPath] : null;
			ImageSource image = property != null ? property.GetValue(item) as ImageSource : null;
			if (image == null)
				return;
			ListBoxEditItem container = (ListBoxEditItem)element;
			container.ContentTemplateSelector = null;
			container.Content = new Image { Source = image, Stretch = Stretch.None };
		}
	}
}
