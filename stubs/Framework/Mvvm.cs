/* Stand-in for the framework's MVVM library (DevExpress.Mvvm, .Mvvm.UI, .Mvvm.Native): the view
 * model base, a visibility converter and the null-propagating With extension. */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace DevExpress.Mvvm {
	public abstract class ViewModelBase : INotifyPropertyChanged {
		public event PropertyChangedEventHandler PropertyChanged;
		protected void RaisePropertyChanged(string propertyName) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
namespace DevExpress.Mvvm.UI {
	/// <summary>
	/// This stub always collapses: it lacks the library's HiddenInsteadOfCollapsed option, which
	/// returns Hidden instead.
	/// </summary>
	public class BooleanToVisibilityConverter : IValueConverter {
		public bool Inverse { get; set; }
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return (value is bool && (bool)value) != Inverse ? Visibility.Visible : Visibility.Collapsed;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return (value is Visibility && (Visibility)value == Visibility.Visible) != Inverse;
		}
	}
}
namespace DevExpress.Mvvm.Native {
	public static class ObjectExtensions {
		public static TResult With<TInput, TResult>(this TInput input, Func<TInput, TResult> evaluator) where TInput : class where TResult : class {
			return input != null ? evaluator(input) : null;
		}
	}
}
