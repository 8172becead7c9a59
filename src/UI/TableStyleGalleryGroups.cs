/*
 * Supplies the item collections behind the ribbon's table and pivot style galleries, plus the
 * controls that draw and select those items. A groups collection is given the spreadsheet control
 * once. It then rebuilds itself from the document's custom style names and fixed counts of light,
 * medium and dark presets whenever a document is created, loaded or cleared or the style
 * collection changes; Release undoes that wiring. Each item carries display text, a style name and
 * the control, and a gallery item control renders that style's preview from the document model.
 * The bar item turns a clicked item into its EditValue, raises EditValueChanged and checks the
 * matching item in both galleries.
 */
using DevExpress.Office.Model;
using DevExpress.Office.Utils;
using DevExpress.Office.Internal;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.SyvoRia.Localization;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Spreadsheet.UI.Shell.Ribbon;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors.Internal;
using DevExpress.Garsator.Ribbon;
using DevExpress.Garsator.Utils;
using DevExpress.SyvoRia.Model;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
namespace DevExpress.Garsator.Spreadsheet.UI {
	#region TableStyleGalleryGroupsBase
	/// <summary>
	/// Holds the gallery groups as an observable collection so bound galleries see each rebuild;
	/// subclasses choose the name prefix, which custom names to list and how items are grouped.
	/// </summary>
	public abstract class TableStyleGalleryGroupsBase : ObservableCollection<TableStyleGalleryGroupInfo> {
		protected const string nameIsNone = "None";
		protected const string customPrefix = "Custom";
		protected const string lightPrefix = "Light";
		protected const string mediumPrefix = "Medium";
		protected const string darkPrefix = "Dark";
		/// <summary>
		/// Set by Initialize and cleared by Release; every item created here gets this control as
		/// its Spreadsheet.
		/// </summary>
		SpreadsheetControl control;
		protected abstract string StyleNamePrefix { get; }
		protected abstract SyvoRiaStringId StyleNameLocalizedPrefix { get; }
		protected abstract IList<string> GetCustomStyleNames(DocumentModel model);
		protected abstract void PopulateGroups(IList<string> customStyleNames);
		/// <summary>
		/// Must run before the groups show anything: it fills the collection once for the current
		/// document and then subscribes so later document and style changes rebuild it.
		/// </summary>
		internal void Initialize(SpreadsheetControl control) {
			this.control = control;
			OnCollectionChanged(null, EventArgs.Empty);
			SubscribeControlEvents();
		}
		void SubscribeControlEvents() {
			// With no control or document model there is nothing to listen to, so the collection
			// keeps its first fill and never refreshes.
			if(control == null || control.DocumentModel == null)
				return;
			control.EmptyDocumentCreated += OnCollectionChanged;
			control.DocumentLoaded += OnCollectionChanged;
			control.DocumentModel.DocumentCleared += OnCollectionChanged;
			// The style collection belongs to the current document model, so this handler is
			// attached to whichever model the control holds at subscription time.
			control.DocumentModel.StyleSheet.TableStyles.CollectionChanged += OnCollectionChanged;
		}
		/// <summary>
		/// Must detach from the same objects SubscribeControlEvents attached to, which is why
		/// Release calls it before clearing control.
		/// </summary>
		void UnsubscribeControlEvents() {
			if(control == null || control.DocumentModel == null)
				return;
			control.EmptyDocumentCreated -= OnCollectionChanged;
			control.DocumentLoaded -= OnCollectionChanged;
			control.DocumentModel.DocumentCleared -= OnCollectionChanged;
			control.DocumentModel.StyleSheet.TableStyles.CollectionChanged -= OnCollectionChanged;
		}
		/// <summary>
		/// Rebuilds from scratch rather than patching: all groups are removed and recreated from
		/// the current custom style names and the fixed preset counts.
		/// </summary>
		void OnCollectionChanged(object sender, EventArgs e) {
			// While the model is in set-content mode the rebuild is skipped, leaving the previous
			// groups in place.
			if (control.DocumentModel.IsSetContentMode)
				return;
			Clear();
			PopulateGroups(GetCustomStyleNames(control.DocumentModel));
		}
		protected TableStyleGalleryGroupInfo CreateGroupInfo(SyvoRiaStringId stringId) {
			return new TableStyleGalleryGroupInfo() { Caption = SyvoRiaLocalizer.GetString(stringId) };
		}
		/// <summary>
		/// Empty groups are dropped, so a custom group with no custom styles never appears as a
		/// blank header.
		/// </summary>
		protected void AddGalleryItemGroup(TableStyleGalleryGroupInfo groupInfo) {
			if(groupInfo.Items.Count > 0)
				Add(groupInfo);
		}
		/// <summary>
		/// Each custom style is shown under its own name, used both as text and as style name; a
		/// null or empty list adds nothing.
		/// </summary>
		protected void PopulateCustomGalleryItems(IList<string> customStyleNames, TableStyleGalleryGroupInfo group) {
			if(customStyleNames != null && customStyleNames.Count > 0) {
				foreach(string name in customStyleNames)
					group.Items.Add(CreateGalleryItemCore(name, name));
			}
		}
		/// <summary>
		/// Appends to an existing group. Only the light set gets a leading None entry, whose style
		/// name is the None constant and whose text is localized; for example, 21 light presets add
		/// 22 items.
		/// </summary>
		protected void PopulateGalleryItems(TableStyleGalleryGroupInfo group, string groupPrefix, SyvoRiaStringId groupPrefixId, int presetsCount) {
			if(groupPrefix == lightPrefix)
				group.Items.Add(CreateGalleryItemCore(SyvoRiaLocalizer.GetString(SyvoRiaStringId.CommandStyleGalleryNoneStyle), nameIsNone));
			for(int i = 0; i < presetsCount; i++)
				group.Items.Add(CreateGalleryItem(groupPrefix, groupPrefixId, i));
		}
		/// <summary>
		/// Creates a captioned group for one category, fills it, and adds it only if it received
		/// items.
		/// </summary>
		protected void PopulateGalleryItems(SyvoRiaStringId categoryId, string groupPrefix, SyvoRiaStringId namePartId, int presetsCount) {
			TableStyleGalleryGroupInfo group = CreateGroupInfo(categoryId);
			PopulateGalleryItems(group, groupPrefix, namePartId, presetsCount);
			AddGalleryItemGroup(group);
		}
		/// <summary>
		/// Builds both names from the one-based index. Example: table styles, Medium group, index 1
		/// gives style name TableStyleMedium2 and display text made of the localized style prefix,
		/// a space, the localized Medium text, a space and 2.
		/// </summary>
		TableStyleGalleryItemInfo CreateGalleryItem(string groupPrefix, SyvoRiaStringId groupPrefixId, int index) {
			string indexStr = (index + 1).ToString();
			string displayName = SyvoRiaLocalizer.GetString(StyleNameLocalizedPrefix) + " " + SyvoRiaLocalizer.GetString(groupPrefixId) + " " + indexStr;
			string name = StyleNamePrefix + groupPrefix + indexStr;
			return CreateGalleryItemCore(displayName, name);
		}
		TableStyleGalleryItemInfo CreateGalleryItemCore(string text, string styleName) {
			return new TableStyleGalleryItemInfo() { Text = text, Spreadsheet = control, StyleName = styleName };
		}
		/// <summary>
		/// Detaches events, clears each item's reference to the control, then empties the
		/// collection; Initialize must be called again to reuse it.
		/// </summary>
		internal void Release() {
			UnsubscribeControlEvents();
			foreach(TableStyleGalleryGroupInfo group in this)
				foreach(TableStyleGalleryItemInfo galleryItem in group.Items)
					galleryItem.Spreadsheet = null;
			Clear();
			control = null;
		}
	}
	#endregion
	#region PivotTableStyleGalleryGroupsCommon
	public abstract class PivotTableStyleGalleryGroupsCommon : TableStyleGalleryGroupsBase {
		/// <summary>
		/// Twenty-eight presets per category, giving PivotStyleLight1 to PivotStyleLight28, and
		/// likewise for medium and dark.
		/// </summary>
		protected const int lightPresetsCount = 28;
		protected const int mediumPresetsCount = 28;
		protected const int darkPresetsCount = 28;
		protected override SyvoRiaStringId StyleNameLocalizedPrefix { get { return SyvoRiaStringId.CommanPivotTableStyleGallery1Style; } }
		protected override string StyleNamePrefix { get { return "PivotStyle"; } }
		/// <summary>
		/// Lists existing, non-hidden custom pivot styles only.
		/// </summary>
		protected override IList<string> GetCustomStyleNames(DocumentModel model) { return model.StyleSheet.TableStyles.GetExistingNonHiddenCustomPivotStyleNames(); }
	}
	#endregion
	#region PivotTableStyleGalleryGroups
	public class PivotTableStyleGalleryGroups : PivotTableStyleGalleryGroupsCommon {
		/// <summary>
		/// Ribbon variant: one uncaptioned group with the custom styles first, then None, then the
		/// light, medium and dark presets. With no custom styles that is 1 + 28 + 28 + 28 = 85
		/// items.
		/// </summary>
		protected override void PopulateGroups(IList<string> customStyleNames) {
			TableStyleGalleryGroupInfo group = new TableStyleGalleryGroupInfo();
			PopulateCustomGalleryItems(customStyleNames, group);
			PopulateGalleryItems(group, lightPrefix, SyvoRiaStringId.CommandStyleGalleryLight, lightPresetsCount);
			PopulateGalleryItems(group, mediumPrefix, SyvoRiaStringId.CommandStyleGalleryMedium, mediumPresetsCount);
			PopulateGalleryItems(group, darkPrefix, SyvoRiaStringId.CommandStyleGalleryDark, darkPresetsCount);
			AddGalleryItemGroup(group);
		}
	}
	#endregion
	#region PivotTableStylePopupGalleryGroups
	public class PivotTableStylePopupGalleryGroups : PivotTableStyleGalleryGroupsCommon {
		/// <summary>
		/// Popup variant: separate captioned groups, with the custom group first; that group is
		/// omitted when there are no custom styles.
		/// </summary>
		protected override void PopulateGroups(IList<string> customStyleNames) {
			TableStyleGalleryGroupInfo group = CreateGroupInfo(SyvoRiaStringId.CommandTableStyleGalleryCustomGroupHeader);
			PopulateCustomGalleryItems(customStyleNames, group);
			AddGalleryItemGroup(group);
			PopulateGalleryItems(SyvoRiaStringId.CommandTableStyleGalleryLightGroupHeader, lightPrefix, SyvoRiaStringId.CommandStyleGalleryLight, lightPresetsCount);
			PopulateGalleryItems(SyvoRiaStringId.CommandTableStyleGalleryMediumGroupHeader, mediumPrefix, SyvoRiaStringId.CommandStyleGalleryMedium, mediumPresetsCount);
			PopulateGalleryItems(SyvoRiaStringId.CommandTableStyleGalleryDarkGroupHeader, darkPrefix, SyvoRiaStringId.CommandStyleGalleryDark, darkPresetsCount);
		}
	}
	#endregion
	#region TableStyleGalleryItem
	/// <summary>
	/// Draws a preview of the named style using the document model of the spreadsheet control.
	/// </summary>
	public class TableStyleGalleryItem : Control {
		public static readonly DependencyProperty SpreadsheetProperty;
		public static readonly DependencyProperty StyleNameProperty;
		static TableStyleGalleryItem() {
			Type ownerType = typeof(TableStyleGalleryItem);
			SpreadsheetProperty = DependencyPropertyManager.Register("Spreadsheet", typeof(SpreadsheetControl), ownerType);
			StyleNameProperty = DependencyPropertyManager.Register("StyleName", typeof(string), ownerType);
		}
		public TableStyleGalleryItem() {
			// Aliased edges keep the preview's thin lines crisp instead of anti-aliased.
			System.Windows.Media.RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);
		}
		public SpreadsheetControl Spreadsheet {
			get { return (SpreadsheetControl)GetValue(SpreadsheetProperty); }
			set { SetValue(SpreadsheetProperty, value); }
		}
		public string StyleName {
			get { return (string)GetValue(StyleNameProperty); }
			set { SetValue(StyleNameProperty, value); }
		}
		protected override void OnRender(DrawingContext dc) {
			base.OnRender(dc);
			// Only the base background is drawn when there is no control or no active sheet.
			if(Spreadsheet == null || Spreadsheet.DocumentModel.ActiveSheet == null)
				return;
			// A new painter and view info are made on every render, so nothing is cached between
			// renders.
			TableStyleViewInfoPainter painter = new TableStyleViewInfoPainter(dc);
			painter.Info = CreateViewInfo();
			painter.Draw(new Rect(0, 0, ActualWidth, ActualHeight));
		}
		/// <summary>
		/// Overridable so pivot items can supply pivot-style view info to the same painter.
		/// </summary>
		protected virtual ITableStyleViewInfo CreateViewInfo() {
			return new TableStyleViewInfo(Spreadsheet.DocumentModel, StyleName);
		}
	}
	#endregion
	#region PivotTableStyleGalleryItem
	public class PivotTableStyleGalleryItem : TableStyleGalleryItem {
		protected override ITableStyleViewInfo CreateViewInfo() {
			return new PivotStyleViewInfo(Spreadsheet.DocumentModel, StyleName);
		}
	}
	#endregion
	#region TableStyleGalleryBarItem
	/// <summary>
	/// Ribbon gallery item that exposes the selected style name as EditValue and keeps the checked
	/// item in both the in-ribbon gallery and the drop-down gallery in step with it.
	/// </summary>
	public class TableStyleGalleryBarItem : RibbonGalleryBarItem, IEditValueBarItem {
		public static readonly DependencyProperty EditValueProperty;
		EditValueChangedEventHandler onEditValueChanged;
		static TableStyleGalleryBarItem() {
			// Registers the link type created for this item; the link in turn registers its
			// control type, which picks up its own theme style.
			BarItemLinkCreator.Default.RegisterObject(typeof(TableStyleGalleryBarItem), typeof(TableStyleGalleryBarItemLink), x => new TableStyleGalleryBarItemLink());
			Type ownerType = typeof(TableStyleGalleryBarItem);
			// EditValue binds two-way by default and is journaled; the coerce callback returns the
			// value unchanged, animation is prohibited and bindings update on every change.
			EditValueProperty = DependencyPropertyManager.Register("EditValue", typeof(object), ownerType,
				new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
				(d, e) => ((TableStyleGalleryBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue),
				(d, e) => e, true, UpdateSourceTrigger.PropertyChanged));
		}
		#region Properties
		[System.ComponentModel.TypeConverter(typeof(DevExpress.Utils.Serializing.Helpers.ObjectConverter))]
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		} 
		#endregion
		public event EditValueChangedEventHandler EditValueChanged {
			add { onEditValueChanged += value; }
			remove { onEditValueChanged -= value; }
		}
		void RaiseEditValueChanged(object oldValue, object newValue) {
			if(onEditValueChanged != null)
				onEditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		/// <summary>
		/// Listeners hear of the change before items are checked; setting an equal value raises no
		/// change, as usual for dependency properties.
		/// </summary>
		void OnEditValueChanged(object oldValue, object newValue) {
			RaiseEditValueChanged(oldValue, newValue);
			CheckItems(newValue);
		}
		void CheckItems(object newValue) {
			// Checking is queued on the dispatcher at Render priority instead of done now, so it
			// runs after work already queued at higher priority.
			Dispatcher.BeginInvoke((Action)(() => {
				string styleName = newValue as string;
				// A null or non-string value leaves the current checks unchanged.
				if(styleName != null) {
					CheckItem(Gallery, styleName);
					CheckItem(DropDownGallery, styleName);
				}
			}), System.Windows.Threading.DispatcherPriority.Render);
		}
		/// <summary>
		/// Checks every item whose info has the given style name and unchecks all others, including
		/// items with no info, so after a selection only matches stay checked.
		/// </summary>
		void CheckItem(Gallery gallery, string styleName) {
			if(gallery == null)
				return;
			foreach(GalleryItemGroup galleryItemGroup in gallery.Groups) {
				foreach(GalleryItem galleryItem in galleryItemGroup.Items) {
					TableStyleGalleryItemInfo tableStyleGalleryItemInfo = galleryItem.Caption as TableStyleGalleryItemInfo;
					if(tableStyleGalleryItemInfo != null && tableStyleGalleryItemInfo.StyleName == styleName)
						galleryItem.IsChecked = true;
					else
						galleryItem.IsChecked = false;
				}
			}
		}
		protected override void OnGalleryChanged(Gallery oldValue) {
			base.OnGalleryChanged(oldValue);
			InitializeGallery(oldValue, Gallery);
		}
		protected override void OnDropDownGalleryChanged(Gallery oldValue) {
			base.OnDropDownGalleryChanged(oldValue);
			InitializeGallery(oldValue, DropDownGallery);
		}
		/// <summary>
		/// Moves the click handler from the old gallery to the new one, so a replaced gallery stops
		/// reporting clicks.
		/// </summary>
		void InitializeGallery(Gallery oldValue, Gallery newValue) {
			if(oldValue != null)
				oldValue.ItemClick -= new GalleryItemEventHandler(OnGalleryItemClick);
			if(newValue != null)
				newValue.ItemClick += new GalleryItemEventHandler(OnGalleryItemClick);
		}
		/// <summary>
		/// A click becomes a new EditValue, which in turn raises EditValueChanged and updates the
		/// checks; items without info are ignored.
		/// </summary>
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			TableStyleGalleryItemInfo tableStyleGalleryItemInfo = e.Item.Caption as TableStyleGalleryItemInfo;
			if(tableStyleGalleryItemInfo != null)
				EditValue = tableStyleGalleryItemInfo.StyleName;
		}
	}
	#endregion
	#region TableStyleGalleryBarItemLink
	public class TableStyleGalleryBarItemLink : RibbonGalleryBarItemLink {
		static TableStyleGalleryBarItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(typeof(TableStyleGalleryBarItemLink), typeof(TableStyleGalleryBarItemLinkControl), x => new TableStyleGalleryBarItemLinkControl());
		}
	}
	#endregion
	#region TableStyleGalleryBarItemLinkControl
	public class TableStyleGalleryBarItemLinkControl : RibbonGalleryBarItemLinkControl {
		public TableStyleGalleryBarItemLinkControl() {
			// Makes theme lookup use this type's default style rather than the base link
			// control's.
			DefaultStyleKey = typeof(TableStyleGalleryBarItemLinkControl);
		}
	}
	#endregion
	#region TableStyleGalleryGroupsCommon
	public abstract class TableStyleGalleryGroupsCommon : TableStyleGalleryGroupsBase {
		/// <summary>
		/// Twenty-one light, 28 medium and 11 dark presets, for example TableStyleLight1 to
		/// TableStyleLight21.
		/// </summary>
		protected const int lightPresetsCount = 21;
		protected const int mediumPresetsCount = 28;
		protected const int darkPresetsCount = 11;
		protected override SyvoRiaStringId StyleNameLocalizedPrefix { get { return SyvoRiaStringId.CommanTableStyleGallery1Style; } }
		protected override string StyleNamePrefix { get { return "TableStyle"; } }
		protected override IList<string> GetCustomStyleNames(DocumentModel model) { return model.StyleSheet.TableStyles.GetExistingNonHiddenCustomTableStyleNames(); }
	}
	#endregion
	#region TableStyleGalleryGroups
	public class TableStyleGalleryGroups : TableStyleGalleryGroupsCommon {
		/// <summary>
		/// With no custom styles the single group holds 1 + 21 + 28 + 11 = 61 items.
		/// </summary>
		protected override void PopulateGroups(IList<string> customStyleNames) {
			TableStyleGalleryGroupInfo group = new TableStyleGalleryGroupInfo();
			PopulateCustomGalleryItems(customStyleNames, group);
			PopulateGalleryItems(group, lightPrefix, SyvoRiaStringId.CommandStyleGalleryLight, lightPresetsCount);
			PopulateGalleryItems(group, mediumPrefix, SyvoRiaStringId.CommandStyleGalleryMedium, mediumPresetsCount);
			PopulateGalleryItems(group, darkPrefix, SyvoRiaStringId.CommandStyleGalleryDark, darkPresetsCount);
			AddGalleryItemGroup(group);
		}
	}
	#endregion
	#region TableStylePopupGalleryGroups
	public class TableStylePopupGalleryGroups : TableStyleGalleryGroupsCommon {
		/// <summary>
		/// Same layout as the pivot popup: a custom group only when it is non-empty, then light (22
		/// items with None), medium (28) and dark (11).
		/// </summary>
		protected override void PopulateGroups(IList<string> customStyleNames) {
			TableStyleGalleryGroupInfo group = CreateGroupInfo(SyvoRiaStringId.CommandTableStyleGalleryCustomGroupHeader);
			PopulateCustomGalleryItems(customStyleNames, group);
			AddGalleryItemGroup(group);
			PopulateGalleryItems(SyvoRiaStringId.CommandTableStyleGalleryLightGroupHeader, lightPrefix, SyvoRiaStringId.CommandStyleGalleryLight, lightPresetsCount);
			PopulateGalleryItems(SyvoRiaStringId.CommandTableStyleGalleryMediumGroupHeader, mediumPrefix, SyvoRiaStringId.CommandStyleGalleryMedium, mediumPresetsCount);
			PopulateGalleryItems(SyvoRiaStringId.CommandTableStyleGalleryDarkGroupHeader, darkPrefix, SyvoRiaStringId.CommandStyleGalleryDark, darkPresetsCount);
		}
	}
	#endregion
	#region TableStyleGalleryGroupInfo
	/// <summary>
	/// Caption stays null for the ribbon variants, which build one uncaptioned group.
	/// </summary>
	public class TableStyleGalleryGroupInfo {
		readonly List<TableStyleGalleryItemInfo> items;
		public TableStyleGalleryGroupInfo() {
			this.items = new List<TableStyleGalleryItemInfo>();
		}
		public string Caption { get; set; }
		/// <summary>
		/// The list instance is fixed for the group's life; callers fill it in place.
		/// </summary>
		public List<TableStyleGalleryItemInfo> Items { get { return items; } }
	}
	#endregion
	#region TableStyleGalleryItemInfo
	/// <summary>
	/// Bindable data for one gallery item; setters are internal and raise PropertyChanged only when
	/// the value actually changes.
	/// </summary>
	public class TableStyleGalleryItemInfo : System.ComponentModel.INotifyPropertyChanged {
		string text;
		string styleName;
		SpreadsheetControl spreadsheet;
		public string Text {
			get { return text; }
			internal set {
				if(text != value) {
					this.text = value;
					RaisePropertyChanged("Text");
				}
			}
		}
		public string StyleName {
			get { return styleName; }
			internal set {
				if(styleName != value) {
					this.styleName = value;
					RaisePropertyChanged("StyleName");
				}
			}
		}
		/// <summary>
		/// Set to the owning control on creation and to null by Release.
		/// </summary>
		public SpreadsheetControl Spreadsheet {
			get { return spreadsheet; }
			internal set {
				if(spreadsheet != value) {
					this.spreadsheet = value;
					RaisePropertyChanged("Spreadsheet");
				}
			}
		}
		System.ComponentModel.PropertyChangedEventHandler propertyChanged;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
			add { propertyChanged += value; }
			remove { propertyChanged -= value; }
		}
		void RaisePropertyChanged(string propertyName) {
			if(propertyChanged != null)
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}
	#endregion
}
