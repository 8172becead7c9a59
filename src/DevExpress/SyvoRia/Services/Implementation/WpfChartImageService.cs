/*
 * Renders a spreadsheet chart to a System.Drawing image through the WPF chart pipeline. GetImage
 * clones the chart while undo history and model updates are suspended, converts the bounds to
 * pixels, and has the chart controller draw the copy into a ContentPresenter with no parent.
 * ConvertChartTreeToImage then lays out that presenter, renders it to a bitmap and round-trips it
 * through PNG. The result is null when no controller factory or chart controller is available.
 */
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using DevExpress.SyvoRia.Services.Implementation;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Utils;
using DevExpress.SyvoRia.Services;
using DevExpress.Garsator.Spreadsheet.Services;
using DevExpress.Charts.Model;
using DevExpress.Garsator.Charts;
using DevExpress.Utils;
using Image = System.Drawing.Image;
using Chart = DevExpress.SyvoRia.Model.Chart;

namespace DevExpress.SyvoRia.Services.Implementation {
	public class WpfChartImageService : IChartImageService {
		#region IChartImageService Members

		public Image GetImage(Chart chart, Rectangle bounds) {
			DocumentModel documentModel = chart.DocumentModel;
			IChartControllerFactoryService chartService = documentModel.GetService<IChartControllerFactoryService>();
			if (chartService == null || chartService.Factory == null)
				return null;
			// No undo entries are recorded while the copy is cloned and rendered. The finally
			// block restores the update batch and history even when rendering throws or a return
			// leaves early.
			documentModel.History.DisableHistory();
			documentModel.BeginUpdate();
			try {
				// Only the clone is rendered, and the using block disposes it afterwards.
				using (Chart chartCopy = chart.Clone()) {
					if (chartCopy.Controller == null)
						return null;
					bounds = documentModel.LayoutUnitConverter.LayoutUnitsToPixels(bounds, DocumentModel.DpiX, DocumentModel.DpiY);
					ContentPresenter container = CreateChartTree(chartCopy, bounds, chartService);
					Rect containerBounds = new Rect(new System.Windows.Point(), new System.Windows.Size(bounds.Width, bounds.Height));
					return ConvertChartTreeToImage(container, containerBounds);
				}
			}
			finally {
				documentModel.EndUpdate();
				documentModel.History.EnableHistory();
			}
		}
		ContentPresenter CreateChartTree(Chart chart, Rectangle bounds, IChartControllerFactoryService service) {
			ContentPresenter container = new ContentPresenter();
			ModelRect bounds2d = new ModelRect(0, 0, bounds.Width, bounds.Height);
			chart.Controller.RenderChart(service.Factory.CreateRenderContext(bounds2d, new object[] { container }));
			return container;
		}
		Image ConvertChartTreeToImage(ContentPresenter chartContainer, Rect bounds) {
			// The bitmap is created at the model DPI, and WPF units are 1/96 inch, so the pixel
			// size is scaled by DPI/96. With a DPI of 192, a width of 300 gives 600 pixels.
			int width = (int)(bounds.Width * DocumentModel.DpiX / 96.0);
			int height = (int)(bounds.Height * DocumentModel.DpiY / 96.0);
			RenderTargetBitmap bmpCopy = new RenderTargetBitmap(width, height, DocumentModel.DpiX, DocumentModel.DpiY, PixelFormats.Default);
			// The presenter has no parent, so this explicit measure, arrange and layout pass is
			// what gives it a size before Render.
			chartContainer.Measure(bounds.Size);
			chartContainer.Arrange(bounds);
			chartContainer.ApplyTemplate();
			chartContainer.UpdateLayout();
			bmpCopy.Render(chartContainer);
			BitmapEncoder encoder = new PngBitmapEncoder();
			MemoryStream ms = new MemoryStream();
			encoder.Frames.Add(BitmapFrame.Create(bmpCopy));
			encoder.Save(ms);
			return Image.FromStream(ms);
		}
		#endregion
	}
}
