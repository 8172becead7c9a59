/*
 * A ribbon gallery item exposes a two-way EditValue and sets it to the layout modifier of
 * whichever gallery entry is clicked. Static constructors register the chain from item to link to
 * link control, so the bar system builds the custom link and a control with its own default style.
 * When the Gallery changes, the ItemClick subscription moves from the old gallery to the new one.
 * A click assigns EditValue, and the property's change callback then raises EditValueChanged.
 * ChartLayoutGalleryItemInfo carries each entry's modifier, preview image and localized hint.
 */
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Editors;
using System;
using System.Windows;
using System.Windows.Data;
using System.ComponentModel;
using DevExpress.Garsator.Ribbon;
using DevExpress.Office.Internal;
using DevExpress.Data.Helpers;
using DevExpress.SyvoRia.Localization;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class ChartLayoutGalleryBarItem : RibbonGalleryBarItem, IEditValueBarItem {
		static ChartLayoutGalleryBarItem() {
			BarItemLinkCreator.Default.RegisterObject(typeof(ChartLayoutGalleryBarItem), typeof(ChartLayoutGalleryBarItemLink), (x) => new ChartLayoutGalleryBarItemLink());
			Type ownerType = typeof(ChartLayoutGalleryBarItem);
			// EditValue binds two-way by default and updates on PropertyChanged, so a bound source
			// receives each click's value at once. The coerce callback returns the value
			// unchanged.
			EditValueProperty = DevExpress.Garsator.Utils.DependencyPropertyManager.Register("EditValue", typeof(object), ownerType, new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal, 
			  new PropertyChangedCallback((d, e) => ((ChartLayoutGalleryBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue)),
			  new CoerceValueCallback((d, e) => e), true, UpdateSourceTrigger.PropertyChanged));
		}
		#region EditValueProperty
		public static readonly DependencyProperty EditValueProperty;
		[TypeConverter(typeof(ObjectConverter))]
		public object EditValue { get { return GetValue(EditValueProperty); } set { SetValue(EditValueProperty, value); } }
		#endregion
		#region EditValueChanged
		/// <summary>
		/// The explicit accessors store handlers in this field, and RaiseEditValueChanged invokes
		/// the field directly.
		/// </summary>
		EditValueChangedEventHandler onEditValueChanged;
		public event EditValueChangedEventHandler EditValueChanged {
			add { onEditValueChanged += value; }
			remove { onEditValueChanged -= value; }
		}
		void RaiseEditValueChanged(object oldValue, object newValue) {
			if(onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		/// <summary>
		/// This runs only from the dependency property callback, so the event follows every
		/// effective change, whether it comes from a click, a binding or code.
		/// </summary>
		void OnEditValueChanged(object oldValue, object newValue) {
			RaiseEditValueChanged(oldValue, newValue);
		}
		#endregion
		#region Gallery
		protected override void OnGalleryChanged(Gallery oldValue) {
			base.OnGalleryChanged(oldValue);
			InitializeGallery(oldValue, Gallery);
		}
		/// <summary>
		/// Detaching from the old gallery stops a replaced gallery from still setting this item's
		/// value.
		/// </summary>
		void InitializeGallery(Gallery oldValue, Gallery newValue) {
			if(oldValue != null)
				oldValue.ItemClick -= OnGalleryItemClick;
			if(newValue != null)
				newValue.ItemClick += OnGalleryItemClick;
		}
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			// Entries whose DataContext is not a ChartLayoutGalleryItemInfo are ignored and leave
			// EditValue unchanged.
			ChartLayoutGalleryItemInfo info = e.Item.DataContext as ChartLayoutGalleryItemInfo;
			if (info != null)
				EditValue = info.Modifier;
		}
		#endregion
	}
	public class ChartLayoutGalleryBarItemLink : RibbonGalleryBarItemLink {
		static ChartLayoutGalleryBarItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(typeof(ChartLayoutGalleryBarItemLink), typeof(ChartLayoutGalleryBarItemLinkControl), (x) => new ChartLayoutGalleryBarItemLinkControl());
		}
	}
	public class ChartLayoutGalleryBarItemLinkControl : RibbonGalleryBarItemLinkControl {
		public ChartLayoutGalleryBarItemLinkControl() {
			// Setting DefaultStyleKey lets a theme style this control type separately from the
			// base gallery control.
			DefaultStyleKey = typeof(ChartLayoutGalleryBarItemLinkControl);
		}
	}
	/// <summary>
	/// Holds one gallery entry's data, set once in the constructor and exposed through read-only
	/// properties.
	/// </summary>
	public class ChartLayoutGalleryItemInfo {
		DevExpress.SyvoRia.Commands.Internal.ChartLayoutModifier modifier;
		string hint;
		System.Windows.Media.ImageSource image;
		public ChartLayoutGalleryItemInfo(DevExpress.SyvoRia.Commands.Internal.ChartLayoutModifier modifier, int index, System.Windows.Media.ImageSource image) {
			this.modifier = modifier;
			// For example, an index of 3 gives the localized ChartLayout string followed by a
			// space and 3.
			this.hint = string.Format("{0} {1}", SyvoRiaLocalizer.GetString(SyvoRiaStringId.ChartLayout), index);
			this.image = image;
		}
		public DevExpress.SyvoRia.Commands.Internal.ChartLayoutModifier Modifier { get { return modifier; } }
		public string Hint { get { return hint; } }
		public System.Windows.Media.ImageSource Image { get { return image; } }
	}
}
