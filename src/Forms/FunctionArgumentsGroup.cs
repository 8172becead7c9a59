/*
 * Keeps this layout group's items in step with the Arguments collection of the
 * FunctionArgumentsViewModel set as its data context. Each visible argument gets one
 * LayoutControlItem that holds a FunctionArgumentControl. When the data context changes, the group
 * rebuilds all items and focuses one editor. Later collection resets and appends, and each
 * argument's IsVisible changes, add, remove or collapse items. Focusing an item stores its
 * position in Items in CurrentItemIndex, and GetReferenceEditor reads editors by that same
 * position.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Windows;
	using DevExpress.Utils;
	using DevExpress.Garsator.Docking;
	using DevExpress.Garsator.Spreadsheet;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.SyvoRia.Forms;
	using DevExpress.SyvoRia.Forms.Parameters;
	using DevExpress.Office.Localization;
	#region FunctionArgumentsGroup
	public class FunctionArgumentsGroup : LayoutGroup {
		public static readonly DependencyProperty CurrentItemIndexProperty = DependencyProperty.Register("CurrentItemIndex", typeof(int), typeof(FunctionArgumentsGroup));
		public int CurrentItemIndex {
			get { return (int)GetValue(CurrentItemIndexProperty); }
			set { SetValue(CurrentItemIndexProperty, value); }
		}
		public static readonly DependencyProperty UnlimitedArgumentsProperty = DependencyProperty.Register("UnlimitedArguments", typeof(bool), typeof(FunctionArgumentsGroup));
		public bool UnlimitedArguments {
			get { return (bool)GetValue(UnlimitedArgumentsProperty); }
			set { SetValue(UnlimitedArgumentsProperty, value); }
		}
		/// <summary>
		/// The data context must be a FunctionArgumentsViewModel, because GetArgumentViews casts it
		/// with "as" and reads Arguments.
		/// </summary>
		protected override void OnDataContextChanged(object value) {
			base.OnDataContextChanged(value);
			ObservableCollection<FunctionArgumentViewModel> argumentViews = GetArgumentViews();
			argumentViews.CollectionChanged += OnCollectionChanged;
			CreateAllLayoutItems(argumentViews);
			// Items must already hold an entry at CurrentItemIndex, so with the default index 0 at
			// least one argument has to be visible.
			GetReferenceEditor(CurrentItemIndex).Focus();
		}
		void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
			switch (e.Action) {
				case NotifyCollectionChangedAction.Reset:
					CreateAllLayoutItems(GetArgumentViews());
					break;
				case NotifyCollectionChangedAction.Add:
					// An add is appended only at or past the current end: with 2 items, an add at
					// index 2 appends and an add at index 1 is ignored. Remove, Replace and Move
					// actions leave the items unchanged.
					if (e.NewStartingIndex >= Items.Count)
						AddLayoutItems(e.NewItems);
					break;
			}
		}
		void CreateAllLayoutItems(ObservableCollection<FunctionArgumentViewModel> argumentViews) {
			ClearLayoutItems();
			AddLayoutItems(argumentViews);
		}
		void AddLayoutItems (IEnumerable collection) {
			foreach (FunctionArgumentViewModel argumentView in collection) {
				// Every argument is subscribed, hidden ones too, so that an argument that is
				// hidden now can show up later.
				argumentView.PropertyChanged += OnArgumentVisibilityChanged;
				if (argumentView.IsVisible) {
					AddLayoutItem(argumentView);
				}
			}
		}
		void AddLayoutItem(FunctionArgumentViewModel argumentView) {
			Items.Add(CreateLayoutItem(argumentView));
		}
		void ClearLayoutItems() {
			// The loop runs backwards because each call removes from Items, and a forward loop
			// would skip entries.
			for (int i = Items.Count - 1; i >= 0; i--) {
				RemoveLayoutItem((LayoutControlItem)Items[i]);
			}
		}
		void RemoveLayoutItem(LayoutControlItem layoutItem) {
			FunctionArgumentControl argumentEditor = (FunctionArgumentControl)layoutItem.Content;
			// The editor is detached from the SpreadsheetControl before its item leaves the group.
			argumentEditor.Editor.SpreadsheetControl = null;
			Items.Remove(layoutItem);
		}
		LayoutControlItem CreateLayoutItem(FunctionArgumentViewModel argumentView) {
			LayoutControlItem layoutItem = new LayoutControlItem();
			layoutItem.Content = new FunctionArgumentControl(argumentView);
			// The item name matches the argument name, which is how OnArgumentVisibilityChanged
			// finds it again through Items[name].
			layoutItem.Name = argumentView.Name;
			layoutItem.GotFocus += OnLayoutItemGotFocus;
			return layoutItem;
		}
		void OnArgumentVisibilityChanged(object sender, PropertyChangedEventArgs e) {
			if (e.PropertyName == "IsVisible") {
				FunctionArgumentViewModel argumentView = sender as FunctionArgumentViewModel;
				// The lookup gives null when the argument has no item, for example one that was
				// hidden while the items were built.
				BaseLayoutItem item = Items[argumentView.Name];
				if (UnlimitedArguments) {
					ProcessUnlimitedArgumentVisibility(argumentView, item);
				} else {
					ProcessArgumentVisibility(argumentView, item);
				}
			}
		}
		/// <summary>
		/// In unlimited mode an item is added only if it is missing and removed only if it is
		/// present, so a repeated change does nothing.
		/// </summary>
		void ProcessUnlimitedArgumentVisibility(FunctionArgumentViewModel argumentView, BaseLayoutItem item) {
			if (argumentView.IsVisible) {
				if (item == null) {
					AddLayoutItem(argumentView);
				}
			} else {
				if (item != null)
					RemoveLayoutItem((LayoutControlItem)item);
			}
		}
		/// <summary>
		/// Here the item has to exist. Hiding clears both the editor and the view model value
		/// before collapsing the item, and showing it again brings back an empty field.
		/// </summary>
		void ProcessArgumentVisibility(FunctionArgumentViewModel argumentView, BaseLayoutItem item) {
			if (argumentView.IsVisible) {
				item.Visibility = Visibility.Visible;
			} else {
				ReferenceEdit editor = GetReferenceEditor((LayoutControlItem)item);
				editor.EditValue = null;
				argumentView.SetValueCore(string.Empty);
				item.Visibility = Visibility.Collapsed;
			}
		}
		void OnLayoutItemGotFocus(object sender, RoutedEventArgs e) {
			LayoutControlItem item = (LayoutControlItem)sender;
			item.BringIntoView();
			CurrentItemIndex = Items.IndexOf(item);
		}
		ObservableCollection<FunctionArgumentViewModel> GetArgumentViews() {
			return (DataContext as FunctionArgumentsViewModel).Arguments;
		}
		/// <summary>
		/// Count is taken once and indexes are positions in Items, not in the argument collection.
		/// </summary>
		public void DeactivateAllEditors() {
			int count = Items.Count;
			for (int i = 0; i < count; i++) {
				GetReferenceEditor(i).Activated = false;
			}
		}
		public ReferenceEdit GetReferenceEditor(int itemIndex) {
			return GetReferenceEditor((LayoutControlItem)Items[itemIndex]);
		}
		ReferenceEdit GetReferenceEditor (LayoutControlItem item) {
			return ((FunctionArgumentControl)item.Content).Editor;
		}
	}
	#endregion
}
