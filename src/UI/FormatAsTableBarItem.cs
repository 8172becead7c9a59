/*
 * Backs a split button whose drop-down gallery lists table styles, or pivot table styles when the
 * active table is a pivot table. The gallery's click handler is attached each time the drop-down
 * opens and removed when it closes. Choosing a style writes a result into EditValue, which raises
 * EditValueChanged. When EditValue already holds a string, the result is just the style name;
 * otherwise it is a format-as-table view model built for the selected range. Check marks are set
 * only when the menu opens, never by value changes.
 */
using DevExpress.Office.Internal;
using DevExpress.Utils.Serializing.Helpers;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Ribbon;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class FormatAsTableBarItem : BarSplitButtonItem, IEditValueBarItem {
		public static readonly DependencyProperty SpreadsheetControlProperty;

		#region static
		static FormatAsTableBarItem() {
			BarItemLinkCreator.Default.RegisterObject(typeof(FormatAsTableBarItem), typeof(FormatAsTableItemLink), new CreateObjectMethod<BarItemLink>(
				arg => new FormatAsTableItemLink()));

			Type hostType = typeof(FormatAsTableBarItem);
			// Plain property with no change callback; it is read each time the menu opens or an
			// item is clicked.
			SpreadsheetControlProperty = DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), hostType);
			// Same options as the cell style gallery's edit value: two-way by default, source
			// updated on every change, value not coerced.
			EditValueProperty =
				DependencyPropertyManager.Register("EditValue", typeof(object), hostType, new FrameworkPropertyMetadata(null,
					FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.Journal,
					(d, e) => ((FormatAsTableBarItem)d).OnEditValueChanged(e.OldValue, e.NewValue),
						(d, e) => e, true, UpdateSourceTrigger.PropertyChanged));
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
		}
		#endregion

		#region SpreadsheetControl
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		#endregion

		#region FormatAsTable
		protected override void OnPopupControlChanged(IPopupControl oldValue, IPopupControl newValue) {
			// Handlers move from the old popup menu to the new one; a popup of any other type gets
			// no handlers.
			var menuOld = oldValue as Ribbon.GalleryDropDownPopupMenu;
			if (menuOld != null) {
				menuOld.Opening -= OnMenuOpening;
				menuOld.Closed -= OnMenuClosed;
			}
			base.OnPopupControlChanged(oldValue, newValue);
			var menu = newValue as Ribbon.GalleryDropDownPopupMenu;
			if (menu == null)
				return;
			menu.Opening += OnMenuOpening;
			menu.Closed += OnMenuClosed;
		}

		void OnMenuOpening(object sender, System.ComponentModel.CancelEventArgs e) {
			if (SpreadsheetControl == null) return;
			var gallery = ((Ribbon.GalleryDropDownPopupMenu)sender).Gallery;
			if (gallery == null)
				return;
			// The groups are chosen on every opening because the active table can change between
			// openings.
			var activeTable = SpreadsheetControl.DocumentModel.ActiveSheet.TryGetActiveTableBase();
			if (activeTable is DevExpress.SyvoRia.Model.PivotTable)
				gallery.GroupsSource = SpreadsheetControl.PivotTableStylePopupGalleryGroups;
			else
				gallery.GroupsSource = SpreadsheetControl.TableStylePopupGalleryGroups;
			// Paired with the removal in OnMenuClosed, so the handler is attached once per
			// opening.
			gallery.ItemClick += OnGalleryItemClick;
			// Check marks reflect EditValue only when it holds a style name; otherwise earlier
			// marks stay as they were.
			var styleName = EditValue as string;
			if (styleName != null)
				CheckItem(gallery, styleName);
		}

		void OnMenuClosed(object sender, EventArgs e) {
			var gallery = ((Ribbon.GalleryDropDownPopupMenu)sender).Gallery;
			if (gallery == null)
				return;
			gallery.ItemClick -= OnGalleryItemClick;
		}

		#region CheckItem
		void CheckItem(Gallery gallery, string styleName) {
			// An item stays checked only when its style name is an ordinal match for styleName;
			// every other item is unchecked.
			foreach (GalleryItemGroup group in gallery.Groups) {
				foreach (GalleryItem item in group.Items) {
					var itemInfo = item.Caption as TableStyleGalleryItemInfo;
					if (itemInfo != null && itemInfo.StyleName == styleName)
						item.IsChecked = true;
					else
						item.IsChecked = false;
				}
			}
		}
		#endregion

		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			TableStyleGalleryItemInfo styleItemInfo = e.Item.Caption as TableStyleGalleryItemInfo;
			if (styleItemInfo == null) return;
			// When EditValue already holds a string, only the chosen style name is stored, and no
			// view model is built.
			if (EditValue is string) {
				EditValue = styleItemInfo.StyleName;
				return;
			}
			// Otherwise a view model is built with the active range's reference in the document's
			// data context, the chosen style, and headers turned off. It is then handed over as
			// EditValue.
			var viewModel = new SyvoRia.Forms.FormatAsTableViewModel(SpreadsheetControl);
			viewModel.Reference = SyvoRia.Commands.InsertTableUICommand.GetReferenceCommon(SpreadsheetControl.DocumentModel.ActiveSheet.Selection.ActiveRange, SpreadsheetControl.DocumentModel.DataContext);
			viewModel.Style = styleItemInfo.StyleName;
			viewModel.HasHeaders = false;
			EditValue = viewModel;
		}
		#endregion
	}

	[DXToolboxBrowsable(false)]
	public class FormatAsTableItemLink : BarSplitButtonItemLink {
		#region Static members
		static FormatAsTableItemLink() {
			BarItemLinkControlCreator.Default.RegisterObject(typeof(FormatAsTableItemLink), typeof(FormatAsTableItemLinkControl), new CreateObjectMethod<BarItemLinkControlBase>(arg => new FormatAsTableItemLinkControl((FormatAsTableItemLink)arg)));
		}
		#endregion

		/// <summary>
		/// Overrides the click with no action, so clicking the link does not run the base click
		/// handling.
		/// </summary>
		protected override void OnClick() {
		}
	}

	[DXToolboxBrowsable(false)]
	public class FormatAsTableItemLinkControl : BarSplitButtonItemLinkControl {
		public FormatAsTableItemLinkControl(FormatAsTableItemLink link) : base(link) { }
	}
}
