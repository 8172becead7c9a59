/* Stand-in for the engine's drawing objects (charts and pictures) and for the chart model that a
   platform controller renders through a render context the platform's factory makes. */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Charts.Model;

namespace DevExpress.SyvoRia.Model {
	// Its sheet is a worksheet, or the chart sheet that holds a chart.
	public abstract class DrawingObject {
		InternalSheetBase worksheet;
		protected DrawingObject(InternalSheetBase worksheet) {
			this.worksheet = worksheet;
		}
		public InternalSheetBase Worksheet { get { return worksheet; } internal set { worksheet = value; } }
		public DocumentModel DocumentModel { get { return worksheet.Workbook; } }
		public string Name { get; set; }
		// In layout units, from the top left corner of the first cell.
		public Rectangle Bounds { get; set; }
	}
	public class OfficeImage {
		public OfficeImage(Image nativeImage) {
			NativeImage = nativeImage;
		}
		public Image NativeImage { get; private set; }
	}
	public class Picture : DrawingObject {
		public Picture(InternalSheetBase worksheet, OfficeImage image)
			: base(worksheet) {
			Image = image;
		}
		public OfficeImage Image { get; private set; }
		public double Rotation { get; set; }
		public bool LockAspectRatio { get; set; }
		public double CropLeft { get; set; }
		public double CropTop { get; set; }
		public double CropRight { get; set; }
		public double CropBottom { get; set; }
		public double Brightness { get; set; }
		public double Contrast { get; set; }
	}
	public enum ChartViewType {
		Column,
		Bar,
		Line,
		Pie,
		Area,
		Scatter,
		Bubble,
		Doughnut,
		Radar,
		Stock
	}
	public interface IChartView {
		ChartViewType ViewType { get; }
		void Visit(IChartViewVisitor visitor);
	}
	public interface IChartViewVisitor {
		void Visit(ChartView view);
	}
	public class ChartView : IChartView {
		public ChartView(Chart parent, ChartViewType viewType) {
			Parent = parent;
			ViewType = viewType;
		}
		public Chart Parent { get; private set; }
		public ChartViewType ViewType { get; private set; }
		public void Visit(IChartViewVisitor visitor) {
			visitor.Visit(this);
		}
	}
	public class ChartViewCollection {
		readonly Chart chart;
		readonly List<IChartView> views = new List<IChartView>();
		public ChartViewCollection(Chart chart) {
			this.chart = chart;
		}
		public int Count { get { return views.Count; } }
		public IChartView this[int index] { get { return views[index]; } }
		public void Add(IChartView view) {
			views.Add(view);
			chart.OnViewsChanged();
		}
		public void Clear() {
			views.Clear();
			chart.OnViewsChanged();
		}
	}
	public class Chart : DrawingObject, IDisposable {
		readonly ChartViewCollection views;
		Controller controller;
		int style = 2;
		int updateCount;
		bool viewsChanged;
		public Chart(InternalSheetBase worksheet)
			: base(worksheet) {
			views = new ChartViewCollection(this);
		}
		public ChartViewCollection Views { get { return views; } }
		public CellRangeBase DataRange { get; set; }
		public bool PlotVisibleOnly { get; set; }
		public int Layout { get; set; }
		public int Style {
			get { return style; }
			set {
				style = value;
				if (controller != null)
					controller.ChartModel.Style = value;
			}
		}
		public Controller Controller {
			get {
				if (controller == null)
					controller = new Controller(CreateChartModel());
				return controller;
			}
		}
		ChartModel CreateChartModel() {
			ChartModel model = new ChartModel() { Style = style };
			for (int i = 0; i < views.Count; i++)
				model.ViewTypes.Add(views[i].ViewType.ToString());
			return model;
		}
		public void BeginUpdate() {
			updateCount++;
		}
		public void EndUpdate() {
			if (updateCount > 0 && --updateCount == 0 && viewsChanged)
				OnViewsChangedCore();
		}
		internal void OnViewsChanged() {
			viewsChanged = true;
			if (updateCount == 0)
				OnViewsChangedCore();
		}
		void OnViewsChangedCore() {
			viewsChanged = false;
			controller = null;
			DocumentModel.RaiseInnerChartTypeChanged(this);
		}
		public Chart Clone() {
			Chart clone = new Chart(Worksheet) { Style = style, Layout = Layout, Bounds = Bounds };
			clone.updateCount = 1;
			for (int i = 0; i < views.Count; i++)
				clone.Views.Add(new ChartView(clone, views[i].ViewType));
			clone.updateCount = 0;
			clone.viewsChanged = false;
			return clone;
		}
		public void Dispose() {
			controller = null;
		}
	}
	public class ChartViewThumbnailFactory : IChartViewVisitor {
		readonly Chart chart;
		public ChartViewThumbnailFactory(Chart chart) {
			this.chart = chart;
		}
		public IChartView Result { get; private set; }
		public void Visit(ChartView view) {
			Result = new ChartView(chart, view.ViewType);
		}
		public void SetupChart() {
			chart.Layout = 0;
		}
	}
}
namespace DevExpress.SyvoRia.Commands.Internal {
	using DevExpress.SyvoRia.Model;
	public class ChartLayoutModifier {
		public ChartLayoutModifier(int layoutIndex) {
			LayoutIndex = layoutIndex;
		}
		public int LayoutIndex { get; private set; }
		public void Apply(Chart chart) {
			chart.Layout = LayoutIndex;
		}
	}
}
namespace DevExpress.Charts.Model {
	using DevExpress.Charts.Native;
	public struct ModelRect {
		public ModelRect(double left, double top, double width, double height) : this() {
			Left = left;
			Top = top;
			Width = width;
			Height = height;
		}
		public double Left { get; private set; }
		public double Top { get; private set; }
		public double Width { get; private set; }
		public double Height { get; private set; }
	}
	public class ChartModel {
		readonly List<string> viewTypes = new List<string>();
		public int Style { get; set; }
		public List<string> ViewTypes { get { return viewTypes; } }
	}
	public class Controller {
		readonly ChartModel chartModel;
		public Controller(ChartModel chartModel) {
			this.chartModel = chartModel;
		}
		public ChartModel ChartModel { get { return chartModel; } }
		public void RenderChart(IRenderContext context) {
			context.Render(chartModel);
		}
	}
	public abstract class ModelControllerFactoryBase {
		public abstract IRenderContext CreateRenderContext(ModelRect bounds, params object[] args);
	}
}
namespace DevExpress.Charts.Native {
	using DevExpress.Charts.Model;
	public interface IRenderContext {
		ModelRect Bounds { get; }
		void Render(ChartModel chartModel);
	}
}
