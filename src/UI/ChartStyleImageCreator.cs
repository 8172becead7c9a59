/*
 * Renders a chart once for each style number from 1 to 48 into 120 × 72 thumbnails and lays them
 * left to right in one bitmap. CreateChartImage runs the loop. Each pass sets the chart's style,
 * has its controller render into a shared ContentPresenter through the document's chart factory
 * service, and rasterizes that presenter with ConvertChartToImageSource. All thumbnails are drawn
 * into one DrawingVisual, which is rendered into the final strip.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Utils;
using DevExpress.Mvvm;
using DevExpress.Mvvm.UI;
using DevExpress.Garsator.Utils;
using DevExpress.Mvvm.DataAnnotations;
using DevExpress.Garsator.Spreadsheet.Services;
using DevExpress.Office;
using DevExpress.Office.Commands;
using DevExpress.Office.History;
using DevExpress.Office.Model;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.HistoryNotifications;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Services;
using DevExpress.XtraPrinting;
using DevExpress.Utils.UI;
using System.Windows;
using DevExpress.Garsator.Spreadsheet.UI;
using System.Drawing.Design;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class ChartStyleImageCreator {
		readonly DocumentModel documentModel;
		/// <summary>
		/// Size of one thumbnail in device-independent units; the strip is 48 of these wide.
		/// </summary>
		static Size imageSize = new Size(120, 72);
		public ChartStyleImageCreator(DocumentModel documentModel) {
			Guard.ArgumentNotNull(documentModel, "documentModel");
			this.documentModel = documentModel;
		}
		public static Size ImageSize { get { return imageSize; } }
		/// <summary>
		/// Returns null when the chart, its controller or model, or the factory service or its
		/// factory is missing. Leaves chart.Style at 48 afterwards.
		/// </summary>
		public ImageSource CreateChartImage(Chart chart) {
			if (chart == null)
				return null;
			DevExpress.Charts.Model.Controller controller = chart.Controller;
			if (controller == null || controller.ChartModel == null)
				return null;
			IChartControllerFactoryService controllerService = documentModel.GetService<IChartControllerFactoryService>();
			if (controllerService == null || controllerService.Factory == null)
				return null;
			ContentPresenter chartContainer = new ContentPresenter();
			DevExpress.Charts.Model.ModelRect modelRect = new DevExpress.Charts.Model.ModelRect(0, 0, ImageSize.Width, ImageSize.Height);
			DrawingVisual drawingVisual = new DrawingVisual();
			DrawingContext drawingContext = drawingVisual.RenderOpen();
			try {
				for (int i = 0; i < ChartStyleGalleryGroups.presetsCount; i++) {
					chart.Style = i + 1;
					chart.Controller.RenderChart(controllerService.Factory.CreateRenderContext(modelRect, chartContainer));
					ImageSource chartImage = ConvertChartToImageSource(chartContainer, new Rect(0, 0, ImageSize.Width, ImageSize.Height));
					// Thumbnail i is placed at x = 120 · i, so style 3 (i = 2) starts at x = 240.
					drawingContext.DrawImage(chartImage, new Rect(ImageSize.Width * i, 0, ImageSize.Width, ImageSize.Height));
					// Invoking an empty action at Normal priority waits until queued dispatcher
					// work ahead of it has run between thumbnails.
					if (Application.Current != null)
						Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() => { }));
				}
			}
			finally {
				// Closing the context commits the drawing to the visual, which must happen before
				// bmp.Render reads it.
				if (drawingContext != null)
					drawingContext.Close();
			}
			// The strip is 120 · 48 = 5760 by 72 pixels at 96 DPI.
			RenderTargetBitmap bmp = new RenderTargetBitmap((int)(ImageSize.Width * ChartStyleGalleryGroups.presetsCount), (int)ImageSize.Height, 96d, 96d, System.Windows.Media.PixelFormats.Pbgra32);
			bmp.Render(drawingVisual);
			return bmp;
		}
		ImageSource ConvertChartToImageSource(ContentPresenter chartContainer, Rect bounds) {
			// Pixel size follows the document DPI: at 144 DPI a 120 × 72 thumbnail becomes 180 ×
			// 108 pixels.
			int imageWidth = (int)(bounds.Width * DocumentModel.DpiX / 96);
			int imageHeight = (int)(bounds.Height * DocumentModel.DpiY / 96);
			RenderTargetBitmap imageSource = new RenderTargetBitmap(imageWidth, imageHeight, DocumentModel.DpiX, DocumentModel.DpiY, System.Windows.Media.PixelFormats.Default);
			// The presenter is not in any visual tree, so measure, arrange and layout are forced
			// here to give it a size before Render.
			chartContainer.Measure(bounds.Size);
			chartContainer.Arrange(bounds);
			chartContainer.ApplyTemplate();
			chartContainer.UpdateLayout();
			imageSource.Render(chartContainer);
			return imageSource;
		}
	}
}
