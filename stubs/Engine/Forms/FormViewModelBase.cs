/* Stand-in for the engine's dialog view model base: a view model that tells its view when a value changes. */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.SyvoRia.Forms {
	public abstract class FormViewModelBase : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		protected void SetProperty<T>(ref T field, T value, string propertyName) {
			if (EqualityComparer<T>.Default.Equals(field, value))
				return;
			field = value;
			OnPropertyChanged(propertyName);
		}
		protected void OnPropertyChanged(string propertyName) {
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
