/* Stand-in for the framework's utilities (DevExpress.Garsator.Utils and .Utils.Themes): dependency
 * property registration and the base of theme resource keys. */
using System;
using System.Reflection;
using System.Windows;

namespace DevExpress.Garsator.Utils {
	public static class DependencyPropertyManager {
		public static DependencyProperty Register(string name, Type propertyType, Type ownerType) {
			return DependencyProperty.Register(name, propertyType, ownerType);
		}
		public static DependencyProperty Register(string name, Type propertyType, Type ownerType, PropertyMetadata typeMetadata) {
			return DependencyProperty.Register(name, propertyType, ownerType, typeMetadata);
		}
	}
}
namespace DevExpress.Garsator.Utils.Themes {
	public abstract class ThemeKeyExtensionBase<T> : ResourceKey {
		public T ResourceKey { get; set; }
		public override Assembly Assembly { get { return typeof(T).Assembly; } }
		public override bool Equals(object obj) {
			ThemeKeyExtensionBase<T> other = obj as ThemeKeyExtensionBase<T>;
			return other != null && other.GetType() == GetType() && Equals(other.ResourceKey, ResourceKey);
		}
		public override int GetHashCode() {
			return GetType().GetHashCode() ^ (ResourceKey != null ? ResourceKey.GetHashCode() : 0);
		}
	}
}
