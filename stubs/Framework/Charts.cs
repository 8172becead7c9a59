/* Stand-in for the framework's chart model support (DevExpress.Garsator.Charts.ModelSupport): the WPF
 * factory of chart model controllers, on the engine's factory base. */
using DevExpress.Charts.Model;

namespace DevExpress.Garsator.Charts.ModelSupport {
	public class GarsatorChartsModelControllerFactory : ModelControllerFactoryBase {
	}
}
