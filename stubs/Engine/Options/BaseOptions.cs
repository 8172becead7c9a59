/* Stand-in for the engine's options base: a property bag that reports each change by name, old and new value. */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace DevExpress.Utils {
	public delegate void BaseOptionChangedEventHandler(object sender, BaseOptionChangedEventArgs e);
	public class BaseOptionChangedEventArgs : EventArgs {
		public BaseOptionChangedEventArgs(string name, object oldValue, object newValue) {
			Name = name;
			OldValue = oldValue;
			NewValue = newValue;
		}
		public string Name { get; private set; }
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}
	public class BaseOptions {
		public event BaseOptionChangedEventHandler Changed;
		/// <summary>
		/// Raises Changed at once for each change, with no BeginUpdate/EndUpdate batching as the
		/// library's BaseOptions has.
		/// </summary>
		protected void SetValue<T>(ref T field, T value, [CallerMemberName] string name = null) {
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			T oldValue = field;
			field = value;
			BaseOptionChangedEventHandler handler = Changed;
			if (handler != null)
				handler(this, new BaseOptionChangedEventArgs(name, oldValue, value));
		}
	}
}
