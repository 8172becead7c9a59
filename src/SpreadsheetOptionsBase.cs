/*
 * The base of the control's option wrappers: a DependencyObject that mirrors an engine options object,
 * Source. A change of a wrapper's property is written to Source (UpdateSourceProperty); a change that
 * Source reports comes back through UpdateProperty, except the echo of a change being written. When a
 * Source is attached, the wrapper's non-default values are pushed to it and then all values are read back.
 */
using System;
using System.Windows;
using DevExpress.Utils;

namespace DevExpress.Garsator.Spreadsheet {
	public abstract class SpreadsheetOptionsBase<T> : DependencyObject where T : BaseOptions {
		T source;
		bool isUpdatingSource;
		protected internal T Source {
			get { return source; }
			set {
				if (source == value)
					return;
				if (source != null)
					source.Changed -= OnSourceChanged;
				source = value;
				if (source == null)
					return;
				UpdateSourceProperty(UpdateSourceProperties);
				UpdateAllProperties();
				source.Changed += OnSourceChanged;
			}
		}
		protected void UpdateSourceProperty(Action action) {
			if (source == null)
				return;
			isUpdatingSource = true;
			try {
				action();
			}
			finally {
				isUpdatingSource = false;
			}
		}
		protected object GetDefaultValue(DependencyProperty property) {
			return property.GetMetadata(this).DefaultValue;
		}
		void OnSourceChanged(object sender, BaseOptionChangedEventArgs e) {
			if (!isUpdatingSource)
				UpdateProperty(e.Name, e.NewValue);
		}
		protected abstract void UpdateSourceProperties();
		protected abstract void UpdateProperty(string propertyName, object value);
		protected abstract void UpdateAllProperties();
	}
}
