/* Stand-in for the engine's commands that need the services the control registers: print preview (through
   the control, with a message when the sheet holds nothing to print) and copying a selected picture or chart,
   whose image the picture or chart image service makes (drawing bounds are layout units), or else the selected
   cells, kept as the range that paste special pastes. */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Services;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		void ShowPrintPreview();
	}
}
namespace DevExpress.SyvoRia.Commands {
	public class FilePrintPreviewCommand : SpreadsheetCommand {
		public FilePrintPreviewCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FilePrintPreview) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			DocumentModel documentModel = Control.InnerControl.DocumentModel;
			Worksheet sheet = documentModel.ActiveSheet;
			if (sheet.DrawingObjects.Count == 0 && !sheet.GetExistingCells().Any()) {
				IMessageBoxService messageBoxService = documentModel.GetService<IMessageBoxService>();
				if (messageBoxService != null)
					messageBoxService.ShowMessage("There is nothing to print.", Application.ProductName, MessageBoxIcon.Information);
				return;
			}
			Control.ShowPrintPreview();
		}
	}
	public class CopySelectionCommand : SpreadsheetCommand {
		public CopySelectionCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.CopySelection) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			DocumentModel documentModel = Control.InnerControl.DocumentModel;
			SheetViewSelectionBase selection = documentModel.GetActiveSheetCore().Selection;
			if (selection.SelectedDrawingIndexes.Count == 0) {
				documentModel.CopiedRange = documentModel.ActiveSheet.Selection.ActiveRange;
				return;
			}
			Image image = GetImage(documentModel, selection.Sheet.DrawingObjects[selection.SelectedDrawingIndexes[0]]);
			if (image != null)
				Clipboard.SetImage(image);
		}
		static Image GetImage(DocumentModel documentModel, DrawingObject drawing) {
			Picture picture = drawing as Picture;
			IPictureImageService pictureService = documentModel.GetService<IPictureImageService>();
			if (picture != null && pictureService != null)
				return pictureService.GetImage(picture, documentModel.LayoutUnitConverter.LayoutUnitsToPixels(picture.Bounds, DocumentModel.DpiX, DocumentModel.DpiY));
			Chart chart = drawing as Chart;
			IChartImageService chartService = documentModel.GetService<IChartImageService>();
			if (chart != null && chartService != null)
				return chartService.GetImage(chart, chart.Bounds);
			return null;
		}
	}
}
