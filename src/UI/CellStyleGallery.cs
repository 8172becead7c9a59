/*
 * Shows a spreadsheet's cell styles in a ribbon gallery and lets the user pick one. A provider
 * object attached to the spreadsheet's inner control feeds styles through the
 * ICellStyleBarItemOwner members. ClearItems empties every group, and AddItem files each style
 * into a group by its built-in category. EndUpdate sorts the non-empty groups, lists them for the
 * drop-down gallery and flattens them into one common group for the inline gallery. Clicking an
 * item in either gallery sets EditValue to the matching cell style, which raises EditValueChanged
 * and checks the item with the same style index.
 */
using DevExpress.Export.Xl;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.Garsator.Utils;
using DevExpress.SyvoRia.Localization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using Brush = System.Windows.Media.Brush;
using Color = System.Drawing.Color;

namespace DevExpress.Garsator.Spreadsheet.UI {
	#region CellStyleGalleryBarItem
	public class CellStyleGalleryBarItem : RibbonGalleryBarItem, DevExpress.Office.Internal.IEditValueBarItem, SyvoRia.Internal.ICellStyleBarItemOwner {
		public static readonly DependencyProperty SpreadsheetControlProperty;

		#region static
		static CellStyleGalleryBarItem() {
			// Tells the bar link factory to create a CellStyleGalleryBarItemLink for this item
			// type; that link's own static constructor registers its link control.
			BarItemLinkCreator.Default.RegisterObject(typeof(CellStyleGalleryBarItem), typeof(CellStyleGalleryBarItemLink), x => new CellStyleGalleryBarItemLink());

			Type hostType = typeof(CellStyleGalleryBarItem);
			// Any change of SpreadsheetControl, including to null, re-targets the item provider at
			// the new control's inner control.
			SpreadsheetControlProperty =
				DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), hostType,
					new FrameworkPropertyMetadata((d, e) => ((CellStyleGalleryBarItem)d).OnSpreadsheetControlChanged((SpreadsheetControl)e.OldValue, (SpreadsheetControl)e.NewValue)));
			// EditValue binds two-way by default and updates its source on every change. The
			// coerce callback returns the value unchanged, and animation is prohibited.
			EditValueProperty =
				DependencyPropertyManager.Register("EditValue", typeof(object), hostType, new FrameworkPropertyMetadata(null,
					FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
					(d, e) => ((CellStyleGalleryBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue),
						(d, e) => e, true, UpdateSourceTrigger.PropertyChanged));
		}
		#endregion

		/// <summary>
		/// Supplies the styles. It is re-pointed at a spreadsheet's inner control whenever
		/// SpreadsheetControl changes or the item loads, and is given null on unload.
		/// </summary>
		SyvoRia.Internal.CellStyleBarItemProvider itemProvider;
		/// <summary>
		/// Single group holding every style in category order. After EndUpdate, commonGroupInfos
		/// holds just this group and is the inline gallery's source.
		/// </summary>
		CellStyleGalleryGroupInfo commonInfo;
		ObservableCollection<CellStyleGalleryGroupInfo> commonGroupInfos;
		/// <summary>
		/// Per-category groups filled by AddItem. Their captions are read from the localizer once,
		/// here in the constructor.
		/// </summary>
		CellStyleGalleryGroupInfo customInfo;
		CellStyleGalleryGroupInfo goodBadAndNeutralInfo;
		CellStyleGalleryGroupInfo dataAndModelInfo;
		CellStyleGalleryGroupInfo titlesAndHeadingsInfo;
		CellStyleGalleryGroupInfo themedCellStylesInfo;
		CellStyleGalleryGroupInfo numberFormatInfo;
		/// <summary>
		/// Source for the drop-down gallery: one entry per non-empty category group, in the order
		/// EndUpdate merges them.
		/// </summary>
		ObservableCollection<CellStyleGalleryGroupInfo> dropDownGroupInfos;

		public CellStyleGalleryBarItem() {
			this.itemProvider = new SyvoRia.Internal.CellStyleBarItemProvider(this);
			this.commonInfo = new CellStyleGalleryGroupInfo();
			this.commonGroupInfos = new ObservableCollection<CellStyleGalleryGroupInfo>();
			this.customInfo = CreateGroupInfo(SyvoRiaStringId.CellStyleGalleryGroupCustom);
			this.goodBadAndNeutralInfo = CreateGroupInfo(SyvoRiaStringId.CellStyleGalleryGroupGoodBadAndNeutral);
			this.dataAndModelInfo = CreateGroupInfo(SyvoRiaStringId.CellStyleGalleryGroupDataAndModel);
			this.titlesAndHeadingsInfo = CreateGroupInfo(SyvoRiaStringId.CellStyleGalleryGroupTitles);
			this.themedCellStylesInfo = CreateGroupInfo(SyvoRiaStringId.CellStyleGalleryGroupThemedCellStyles);
			this.numberFormatInfo = CreateGroupInfo(SyvoRiaStringId.CellStyleGalleryGroupNumberFormat);
			this.dropDownGroupInfos = new ObservableCollection<CellStyleGalleryGroupInfo>();
		}

		#region SpreadsheetControl
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}

		void OnSpreadsheetControlChanged(SpreadsheetControl oldValue, SpreadsheetControl newValue) {
			UpdateItemProvider(newValue);
		}
		#endregion

		#region EditValue
		public static readonly DependencyProperty EditValueProperty;

		[TypeConverter(typeof(DevExpress.Utils.Serializing.Helpers.ObjectConverter))]
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}

		#region EditValueChanged
		EditValueChangedEventHandler onEditValueChanged;
		public event EditValueChangedEventHandler EditValueChanged {
			add { onEditValueChanged += value; }
			remove { onEditValueChanged -= value; }
		}

		void RaiseEditValueChanged(object oldValue, object newValue) {
			if(onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		#endregion
		void OnEditValueChanged(object oldValue, object newValue) {
			RaiseEditValueChanged(oldValue, newValue);
			CheckItems(newValue);
		}
		#endregion

		#region CheckItems
		void CheckItems(object newValue) {
			// Runs later on the dispatcher at Render priority rather than inline, checking the
			// captured newValue. Anything that is not a CellStyleBase, null included, leaves the
			// check marks as they were.
			Dispatcher.BeginInvoke(new Action(() => {
				var cellStyle = newValue as DevExpress.SyvoRia.Model.CellStyleBase;
				if (cellStyle != null) {
					CheckItem(Gallery, cellStyle);
					CheckItem(DropDownGallery, cellStyle);
				}
			}), System.Windows.Threading.DispatcherPriority.Render);
		}
		#endregion
		#region CheckItem
		void CheckItem(Gallery gallery, DevExpress.SyvoRia.Model.CellStyleBase style) {
			if (gallery == null)
				return;
			// Exactly the items whose style index matches end up checked. Every other item is
			// unchecked, including items whose caption is not a CellStyleGalleryItemInfo.
			foreach (GalleryItemGroup group in gallery.Groups) {
				foreach (GalleryItem item in group.Items) {
					var itemInfo = item.Caption as CellStyleGalleryItemInfo;
					if (itemInfo != null && itemInfo.StyleIndex == style.StyleIndex)
						item.IsChecked = true;
					else
						item.IsChecked = false;
				}
			}
		}
		#endregion

		CellStyleGalleryGroupInfo CreateGroupInfo(SyvoRia.Localization.SyvoRiaStringId stringId) {
			return new CellStyleGalleryGroupInfo() { Caption = SyvoRiaLocalizer.GetString(stringId) };
		}

		protected override void OnGalleryChanged(Gallery oldValue) {
			base.OnGalleryChanged(oldValue);
			// The inline gallery shows the flattened common group list, while the drop-down
			// gallery gets the per-category list.
			InitializeGallery(oldValue, Gallery, this.commonGroupInfos);
		}

		protected override void OnDropDownGalleryChanged(Gallery oldValue) {
			base.OnDropDownGalleryChanged(oldValue);
			InitializeGallery(oldValue, DropDownGallery, this.dropDownGroupInfos);
		}

		void InitializeGallery(Gallery oldValue, Gallery newValue, ObservableCollection<CellStyleGalleryGroupInfo> groupSource) {
			// Unhooking the old gallery stops a replaced gallery from still setting EditValue on
			// click. Both galleries share the same click handler.
			if (oldValue != null)
				oldValue.ItemClick -= OnGalleryItemClick;
			if (newValue != null) {
				newValue.GroupsSource = groupSource;
				newValue.ItemClick += OnGalleryItemClick;
			}
		}

		void OnGalleryItemClick(object sender, DevExpress.Garsator.Bars.GalleryItemEventArgs e) {
			var itemInfo = e.Item.Caption as CellStyleGalleryItemInfo;
			// Clicks are ignored while no spreadsheet is assigned. The style is looked up by index
			// in the current document's cell style collection. Setting EditValue re-enters
			// OnEditValueChanged, which raises EditValueChanged and re-checks the items.
			if (itemInfo != null && SpreadsheetControl != null) {
				this.EditValue = this.SpreadsheetControl.DocumentModel.StyleSheet.CellStyles[itemInfo.StyleIndex];
			}
		}

		protected override void OnLoaded(object sender, RoutedEventArgs e) {
			base.OnLoaded(sender, e);
			// Connects the provider on load; OnUnloaded disconnects it with null, so an unloaded
			// item stops tracking the spreadsheet's styles.
			UpdateItemProvider(this.SpreadsheetControl);
		}

		protected override void OnUnloaded(object sender, RoutedEventArgs e) {
			base.OnUnloaded(sender, e);
			UpdateItemProvider(null);
		}

		void UpdateItemProvider(SpreadsheetControl spreadsheet) {
			this.itemProvider.ChangeControl(spreadsheet != null ? spreadsheet.InnerControl : null);
		}

		#region ICellStyleBarItemOwner
		/// <summary>
		/// Always reports run-time mode.
		/// </summary>
		bool DevExpress.SyvoRia.Internal.ICellStyleBarItemOwner.IsDesignMode { get { return false; } }

		/// <summary>
		/// Empty; all rebuilding of the groups happens in ClearItems and EndUpdate.
		/// </summary>
		void DevExpress.SyvoRia.Internal.ICellStyleBarItemOwner.BeginUpdate() {
		}

		/// <summary>
		/// Needs ClearItems to have run before the latest AddItem calls. This method adds
		/// commonInfo to commonGroupInfos again and appends the merged groups to
		/// dropDownGroupInfos, so without the clear every group would be listed twice. The good,
		/// bad and neutral group puts the Normal style first, and gets -1 when there is no
		/// spreadsheet. Check marks are refreshed for the current EditValue once the lists are
		/// rebuilt.
		/// </summary>
		void DevExpress.SyvoRia.Internal.ICellStyleBarItemOwner.EndUpdate() {
			var comparer = new ItemInfoComparer();
			MergeGroupInfos(this.customInfo, comparer);
			MergeGroupInfos(this.goodBadAndNeutralInfo, new GoodBadNormalItemInfoComparer(this.SpreadsheetControl != null ? this.SpreadsheetControl.DocumentModel.StyleSheet.CellStyles.Normal.StyleIndex : -1));
			MergeGroupInfos(this.dataAndModelInfo, comparer);
			MergeGroupInfos(this.titlesAndHeadingsInfo, comparer);
			MergeGroupInfos(this.themedCellStylesInfo, comparer);
			MergeGroupInfos(this.numberFormatInfo, comparer);
			this.commonGroupInfos.Add(this.commonInfo);
			CheckItems(this.EditValue);
		}

		void DevExpress.SyvoRia.Internal.ICellStyleBarItemOwner.AddItem(DevExpress.SyvoRia.Model.CellStyleBase item) {
			var itemInfo = new CellStyleGalleryItemInfo(item);
			// A style whose category matches none of the six groups is dropped and never shown.
			var category = DevExpress.SyvoRia.Model.BuiltInCellStyleCalculator.GetStyleCategory(item);
			if (category == DevExpress.SyvoRia.Model.StyleCategory.Custom)
				this.customInfo.AddItem(itemInfo);
			else if (category == DevExpress.SyvoRia.Model.StyleCategory.GoodBadAndNeutral)
				this.goodBadAndNeutralInfo.AddItem(itemInfo);
			else if (category == DevExpress.SyvoRia.Model.StyleCategory.DataAndModel)
				this.dataAndModelInfo.AddItem(itemInfo);
			else if (category == DevExpress.SyvoRia.Model.StyleCategory.TitlesAndHeadings)
				this.titlesAndHeadingsInfo.AddItem(itemInfo);
			else if (category == DevExpress.SyvoRia.Model.StyleCategory.ThemedCellStyle)
				this.themedCellStylesInfo.AddItem(itemInfo);
			else if (category == DevExpress.SyvoRia.Model.StyleCategory.NumberFormat)
				this.numberFormatInfo.AddItem(itemInfo);
		}

		/// <summary>
		/// Empties both gallery sources and every group's items; the group objects themselves are
		/// kept and reused.
		/// </summary>
		void DevExpress.SyvoRia.Internal.ICellStyleBarItemOwner.ClearItems() {
			this.commonGroupInfos.Clear();
			this.commonInfo.ClearItems();
			this.dropDownGroupInfos.Clear();
			this.customInfo.ClearItems();
			this.goodBadAndNeutralInfo.ClearItems();
			this.dataAndModelInfo.ClearItems();
			this.titlesAndHeadingsInfo.ClearItems();
			this.themedCellStylesInfo.ClearItems();
			this.numberFormatInfo.ClearItems();
		}

		/// <summary>
		/// Empty categories are skipped, so they get no drop-down header and add nothing to the
		/// common group. Items are sorted in place before being copied, so both galleries show the
		/// same order. The common group ends up as custom, good/bad/neutral, data and model,
		/// titles, themed, then number format styles.
		/// </summary>
		void MergeGroupInfos(CellStyleGalleryGroupInfo groupInfo, IComparer<CellStyleGalleryItemInfo> comparer) {
			if (groupInfo.Items.Count == 0)
				return;
			groupInfo.SortItems(comparer);
			this.dropDownGroupInfos.Add(groupInfo);
			this.commonInfo.AddRange(groupInfo.Items);
		}

		#region ItemInfoComparer
		class ItemInfoComparer : IComparer<CellStyleGalleryItemInfo> {
			/// <summary>
			/// Orders items by caption text using string.CompareTo, which compares by the current
			/// culture.
			/// </summary>
			public virtual int Compare(CellStyleGalleryItemInfo x, CellStyleGalleryItemInfo y) {
				return x.Text.CompareTo(y.Text);
			}
		}
		#endregion
		#region GoodBadNormalItemInfoComparer
		class GoodBadNormalItemInfoComparer : ItemInfoComparer {
			int normalStyleIndex;

			internal GoodBadNormalItemInfoComparer(int normalStyleIndex) {
				this.normalStyleIndex = normalStyleIndex;
			}

			/// <summary>
			/// Example: with Normal at index 0, items Good (3), Normal (0) and Bad (5) sort as
			/// Normal, Bad, Good. Normal comes before every other item and ties only with itself;
			/// all other pairs fall back to text order.
			/// </summary>
			public override int Compare(CellStyleGalleryItemInfo x, CellStyleGalleryItemInfo y) {
				if (IsNormalStyle(x.StyleIndex))
					return IsNormalStyle(y.StyleIndex) ? 0 : -1;
				if (IsNormalStyle(y.StyleIndex))
					return 1;
				return base.Compare(x, y);
			}

			bool IsNormalStyle(int styleIndex) {
				return styleIndex == this.normalStyleIndex;
			}
		}
		#endregion
		#endregion
	}
	#endregion
	#region CellStyleGalleryBarItemLink
	public class CellStyleGalleryBarItemLink : RibbonGalleryBarItemLink {
		#region static
		static CellStyleGalleryBarItemLink() {
			// Registers the link control, so the bar system creates a
			// CellStyleGalleryBarItemLinkControl for this link.
			BarItemLinkControlCreator.Default.RegisterObject(typeof(CellStyleGalleryBarItemLink), typeof(CellStyleGalleryBarItemLinkControl), new CreateObjectMethod<BarItemLinkControlBase>(x => new CellStyleGalleryBarItemLinkControl()));
		}
		#endregion
	}
	#endregion
	#region CellStyleGalleryBarItemLinkControl
	public class CellStyleGalleryBarItemLinkControl : RibbonGalleryBarItemLinkControl {
		public CellStyleGalleryBarItemLinkControl() {
			// Looks up its default style under this type's key rather than the base link
			// control's.
			this.DefaultStyleKey = typeof(CellStyleGalleryBarItemLinkControl);
		}
	}
	#endregion
	#region CellStyleGalleryGroupInfo
	public class CellStyleGalleryGroupInfo {
		List<CellStyleGalleryItemInfo> items;

		public CellStyleGalleryGroupInfo() {
			this.items = new List<CellStyleGalleryItemInfo>();
		}

		public string Caption { get; set; }

		public List<CellStyleGalleryItemInfo> Items { get { return this.items; } }

		internal void AddItem(CellStyleGalleryItemInfo item) {
			this.items.Add(item);
		}

		internal void AddRange(IEnumerable<CellStyleGalleryItemInfo> range) {
			this.items.AddRange(range);
		}

		internal void ClearItems() {
			this.items.Clear();
		}

		/// <summary>
		/// Sorts the list in place, so anyone reading Items afterwards sees the new order.
		/// </summary>
		internal void SortItems(IComparer<CellStyleGalleryItemInfo> comparer) {
#pragma warning disable 612, 618
			Items.Sort(comparer);
#pragma warning restore 612, 618
		}
	}
	#endregion
	#region CellStyleGalleryItemInfo
	/// <summary>
	/// Caption object of one gallery item. It holds the display text, an optional background and
	/// the text settings, all derived once from a cell style, plus the style index used for look-up
	/// and check marks.
	/// </summary>
	public class CellStyleGalleryItemInfo : INotifyPropertyChanged {
		int styleIndex;
		string text;
		Brush background;
		CellStyleGalleryItemTextSettings textSettings;
		public string Text {
			get { return this.text; }
			private set {
				// These setters are private, are set only from UpdateProperties, and raise
				// PropertyChanged only when the value actually changes.
				if (this.text == value)
					return;
				this.text = value;
				RaisePropertyChanged("Text");
			}
		}
		public Brush Background {
			get { return this.background; }
			private set {
				if (this.background == value)
					return;
				this.background = value;
				RaisePropertyChanged("Background");
			}
		}
		public CellStyleGalleryItemTextSettings TextSettings {
			get { return this.textSettings; }
			private set {
				if (this.textSettings == value)
					return;
				this.textSettings = value;
				RaisePropertyChanged("TextSettings");
			}
		}
		internal int StyleIndex { get { return this.styleIndex; } }

		internal CellStyleGalleryItemInfo(SyvoRia.Model.CellStyleBase style) {
			// Only the index is kept; the style object itself is not stored.
			this.styleIndex = style.StyleIndex;
			UpdateProperties(style);
		}

		void UpdateProperties(SyvoRia.Model.CellStyleBase style) {
			// Built-in styles show the localized name for their built-in id, and this cast
			// requires every IsBuiltIn style to be a BuiltInCellStyle. Other styles show their own
			// name.
			this.Text = style.IsBuiltIn ? DevExpress.SyvoRia.Model.BuiltInCellStyleLocalizer.GetLocalizedName(((DevExpress.SyvoRia.Model.BuiltInCellStyle)style).BuiltInId) : style.Name;
			Color backColor = style.ApplyFill ? DevExpress.SyvoRia.Model.Cell.GetBackgroundColor(style.ActualFill) : DevExpress.Utils.DXColor.Empty;
			// Background stays null when the style applies no fill or its fill colour is
			// transparent or empty.
			if (!DevExpress.Utils.DXColor.IsTransparentOrEmpty(backColor)) {
				var brush = new SolidColorBrush(backColor.ToWpfColor());
				// A frozen brush cannot be modified and can be used from other threads.
				brush.Freeze();
				this.Background = brush;
			}
			Font font = style.ActualFont.GetFontInfo().Font;
			// The font always comes from the style's actual font. Its colour falls back to black
			// when the style applies no font or the colour is empty.
			Color fontColor = style.ApplyFont ? style.Font.Color : DevExpress.Utils.DXColor.Black;
			if (DevExpress.Utils.DXColor.IsEmpty(fontColor))
				fontColor = DevExpress.Utils.DXColor.Black;
			// Alignment falls back to left when the style applies no alignment.
			XlHorizontalAlignment alignment = style.ApplyAlignment ? style.Alignment.Horizontal : XlHorizontalAlignment.Left;
			this.TextSettings = TextInfoCalculator.CalculateCellStyleGalleryItemTextSettings(font, fontColor, alignment);
		}

		#region INotifyPropertyChanged
		public event PropertyChangedEventHandler PropertyChanged;

		void RaisePropertyChanged(string propertyName) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
		#endregion
	}
	#endregion
	#region CellStyleGalleryItemTextSettings
	public class CellStyleGalleryItemTextSettings : TextSettingsBase {
		public Brush Foreground { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public TextDecorationCollection TextDecorations { get; set; }
		public HorizontalAlignment HorizontalAlignment { get; set; }
	}
	#endregion
}
