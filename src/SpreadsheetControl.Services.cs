/*
 * The services the control hands the engine for what only the WPF side can do: message boxes, picture
 * and chart images, the chart controller factory and printing, each registered by its interface. The
 * engine's print preview command comes back here to show the preview through the printing service.
 */
using DevExpress.Garsator.Spreadsheet.Services;
using DevExpress.SyvoRia.Services;
using DevExpress.SyvoRia.Services.Implementation;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		void AddPlatformServices() {
			DocumentModel.AddService(typeof(IMessageBoxService), new MessageBoxService());
			DocumentModel.AddService(typeof(IPictureImageService), new PictureImageService());
			DocumentModel.AddService(typeof(IChartImageService), new WpfChartImageService());
			DocumentModel.AddService(typeof(IChartControllerFactoryService), new ChartControllerFactoryService());
			DocumentModel.AddService(typeof(ISpreadsheetPrintingService), new SpreadsheetPrintingService());
		}
		public void ShowPrintPreview() {
			ISpreadsheetPrintingService service = DocumentModel.GetService<ISpreadsheetPrintingService>();
			if (service == null)
				return;
			if (CommandBarStyle == CommandBarStyle.Ribbon)
				service.ShowRibbonPrintPreview(this);
			else
				service.ShowPrintPreview(this);
		}
	}
}
