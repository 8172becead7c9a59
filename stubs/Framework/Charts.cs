/* Stand-in for the framework's chart model support (DevExpress.Garsator.Charts.ModelSupport): the WPF
 * factory of chart model controllers, on the engine's factory base. It renders no chart: the render
 * context puts a blank area of the chart's size into the content presenter it is given. */
using System.Windows.Controls;
using DevExpress.Charts.Model;
using DevExpress.Charts.Native;

namespace DevExpress.Garsator.Charts.ModelSupport {
	public class GarsatorChartsModelControllerFactory : ModelControllerFactoryBase {
		public override IRenderContext CreateRenderContext(ModelRect bounds, params object[] args) {
			return new RenderContext(bounds, args.Length > 0 ? args[0] as ContentPresenter : null);
		}
		class RenderContext : IRenderContext {
			readonly ModelRect bounds;
			readonly ContentPresenter presenter;
			public RenderContext(ModelRect bounds, ContentPresenter presenter) {
				this.bounds = bounds;
				this.presenter = presenter;
			}
			public ModelRect Bounds { get { return bounds; } }
			public void Render(ChartModel chartModel) {
				if (presenter != null)
					presenter.Content = new Border() { Width = bounds.Width, Height = bounds.Height };
			}
		}
	}
}
