/*
 * Adapts any BarItem to ICommandUIState, so command code can read and set its value, checked,
 * enabled and visible state without knowing the item's concrete type. EditValue is resolved by
 * type tests: a BarEditItem comes first, then any IEditValueBarItem, and otherwise the value is
 * null. Checked only has an effect on a BarCheckItem. Enabled and Visible go straight to the item.
 */
using System;
using DevExpress.Utils.Commands;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using System.Windows;

namespace DevExpress.Office.Internal {
	public class BarItemCommandUIState : ICommandUIState {
		readonly BarItem item;
		public BarItemCommandUIState(BarItem item) {
			DevExpress.Utils.Guard.ArgumentNotNull(item, "item");
			this.item = item;
		}
		protected BarItem Item { get { return item; } }
		#region ICommandUIState Members
		public virtual object EditValue {
			get {
				BarEditItem barEditItem = item as BarEditItem;
				if(barEditItem != null)
					return barEditItem.EditValue;
				IEditValueBarItem editValueBarItem = item as IEditValueBarItem;
				if(editValueBarItem != null)
					return editValueBarItem.EditValue;
				return null;
			}
			set {
				BarEditItem barEditItem = item as BarEditItem;
				// The equality check keeps an unchanged value from being assigned again to the
				// editor's property.
				if(barEditItem != null && !object.Equals(barEditItem.EditValue, value))
					barEditItem.EditValue = value;
				IEditValueBarItem editValueBarItem = item as IEditValueBarItem;
				// Any other IEditValueBarItem gets the value with no equality check, but a
				// BarButtonColorEditItem never receives it through this setter.
				if(editValueBarItem != null && !(item is DevExpress.Garsator.Office.UI.BarButtonColorEditItem))
					editValueBarItem.EditValue = value;
			}
		}
		public bool Checked {
			get {
				BarCheckItem barCheckItem = item as BarCheckItem;
				if(barCheckItem != null)
					return (barCheckItem.IsChecked == true);
				return false;
			}
			set {
				BarCheckItem barCheckItem = item as BarCheckItem;
				// On items that are not check items the value is silently ignored.
				if(barCheckItem != null)
					barCheckItem.IsChecked = value;
			}
		}
		public bool Enabled {
			get { return item.IsEnabled; }
			set { item.IsEnabled = value; }
		}
		public bool Visible {
			get { return item.IsVisible; }
			set { item.IsVisible = value; }
		}
		#endregion
	}
}
