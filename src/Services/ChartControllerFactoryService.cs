/*
 * Creates one GarsatorChartsModelControllerFactory the first time Factory is read and returns that same
 * instance afterwards. There is no locking around the creation.
 */
using DevExpress.Charts.Model;
using DevExpress.Charts.Native;
using DevExpress.Garsator.Charts.ModelSupport;
using DevExpress.SyvoRia.Services;
namespace DevExpress.Garsator.Spreadsheet.Services {
	public class ChartControllerFactoryService : IChartControllerFactoryService {
		GarsatorChartsModelControllerFactory factory;
		public ModelControllerFactoryBase Factory {
			get {
				if (factory == null) {
					factory = new GarsatorChartsModelControllerFactory();
				}
				return factory;
			}
		}
	}
}
