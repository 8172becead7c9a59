/* Stand-in for the engine's document model: the services registered with it. */
using System;
using System.Collections.Generic;

namespace DevExpress.SyvoRia.Model {
	public partial class DocumentModel {
		readonly Dictionary<Type, object> services = new Dictionary<Type, object>();
		public void AddService(Type serviceType, object service) {
			services[serviceType] = service;
		}
		public void RemoveService(Type serviceType) {
			services.Remove(serviceType);
		}
		public object GetService(Type serviceType) {
			object service;
			return services.TryGetValue(serviceType, out service) ? service : null;
		}
		public T GetService<T>() where T : class {
			return GetService(typeof(T)) as T;
		}
	}
}
