/*
 * A ribbon gallery item that exposes a two-way bindable EditValue holding a 1-based chart style
 * index, and keeps the gallery's check marks in step with it. Clicking an item writes its style
 * index into EditValue. The property callback raises EditValueChanged and then schedules a pass
 * that checks the matching item and unchecks the others. When groups are added to the gallery, the
 * pass runs again so the new items show the current value.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Utils;
using DevExpress.Office.Internal;
namespace DevExpress.Garsator.Spreadsheet.UI {
	#region ChartStyleGalleryBarItem
	public class ChartStyleGalleryBarItem : RibbonGalleryBarItem, IEditValueBarItem {
		#region Static
		static ChartStyleGalleryBarItem() {
			// Registers a factory so the bar system creates a ChartStyleGalleryBarItemLink for
			// this item type.
			BarItemLinkCreator.Default.RegisterObject(typeof(ChartStyleGalleryBarItem), typeof(ChartStyleGalleryBarItemLink), x => new ChartStyleGalleryBarItemLink());
			Type ownerType = typeof(ChartStyleGalleryBarItem);
			// EditValue binds two-way by default and is journaled, and bindings update their
			// source on every change. The coerce callback returns the value unchanged.
			EditValueProperty = DependencyPropertyManager.Register("EditValue", typeof(object), ownerType,
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
						(d, e) => ((ChartStyleGalleryBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue), (d, e) => e, true, UpdateSourceTrigger.PropertyChanged));
		}
		public static readonly DependencyProperty EditValueProperty;
		#endregion
		#region EditValue
		[TypeConverter(typeof(DevExpress.Garsator.Core.ObjectConverter))]
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		EditValueChangedEventHandler onEditValueChanged;
		public event EditValueChangedEventHandler EditValueChanged { add { onEditValueChanged += value; } remove { onEditValueChanged -= value; } }
		void RaiseEditValueChanged(object oldValue, object newValue) {
			if (onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		/// <summary>
		/// The event is raised first; the check-mark update is only queued and runs later.
		/// </summary>
		void OnEditValueChanged(object oldValue, object newValue) {
			this.RaiseEditValueChanged(oldValue, newValue);
			CheckItems(newValue);
		}
		void CheckItems(object newValue) {
			// The check runs later on the dispatcher at Loaded priority, not inside the property
			// change.
			Dispatcher.BeginInvoke(new Action(() => {
				// EditValue must hold a boxed int. Null is treated as 0, and any value of 0 or
				// below leaves the current check marks as they are.
				int styleIndex = newValue != null ? (int)newValue : 0;
				if (styleIndex > 0) this.CheckItem(Gallery, styleIndex);
			}), DispatcherPriority.Loaded);
		}
		void CheckItem(Gallery gallery, int styleIndex) {
			if (gallery == null) return;
			foreach (GalleryItemGroup group in gallery.Groups) {
				foreach (GalleryItem item in group.Items) {
					ChartStyleGalleryItemInfo info = item.DataContext as ChartStyleGalleryItemInfo;
					// Every item is reassigned, so items with another index, or without
					// ChartStyleGalleryItemInfo data, end up unchecked.
					item.IsChecked = info != null && info.StyleIndex == styleIndex;
				}
			}
		}
		#endregion
		protected override void OnGalleryChanged(Gallery oldValue) {
			base.OnGalleryChanged(oldValue);
			InitializeGallery(oldValue, Gallery);
		}
		/// <summary>
		/// Moves the handlers from the old gallery to the new one, so only the current gallery
		/// drives EditValue.
		/// </summary>
		void InitializeGallery(Gallery oldValue, Gallery newValue) {
			if (oldValue != null) {
				oldValue.Groups.CollectionChanged -= OnGroupsCollectionChanged;
				oldValue.ItemClick -= OnGalleryItemClick;
			}
			if (newValue != null) {
				newValue.Groups.CollectionChanged += OnGroupsCollectionChanged;
				newValue.ItemClick += OnGalleryItemClick;
			}
		}
		void OnGroupsCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
			// Re-applies the check when groups are added, so a rebuilt group shows the current
			// style as checked.
			if (e.NewItems != null && EditValue != null) CheckItems(EditValue);
		}
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			ChartStyleGalleryItemInfo info = e.Item.DataContext as ChartStyleGalleryItemInfo;
			// For example, clicking the item whose StyleIndex is 3 sets EditValue to 3, and the
			// property callback then checks that item.
			if (info != null) EditValue = info.StyleIndex;
		}
	}
	#endregion
}
