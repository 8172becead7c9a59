/* Stand-in for the engine's chart dialog commands: each makes its dialog's view model for the chart selected on
   the active sheet, a chart sheet too (Format Picture's for the selected picture) and has the control show the dialog; the control's show methods for the chart and picture dialogs;
   the commands that apply the chart layout and style galleries' choice to the selected chart, and the commands
   that insert a chart or a picture. */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Office.Layout;
using DevExpress.SyvoRia.Commands.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		void ShowChangeChartTypeForm(ChangeChartTypeViewModel viewModel);
		void ShowChartSelectDataForm(ChartSelectDataViewModel viewModel);
		void ShowMoveChartForm(MoveChartViewModel viewModel);
		void ShowFormatPictureForm(FormatPictureViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	public abstract class ChartDialogCommandBase : SpreadsheetCommand {
		protected ChartDialogCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected Chart Chart { get { return Control.InnerControl.DocumentModel.GetActiveSheetCore().Selection.SelectedChart; } }
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled = state.Enabled && Chart != null;
		}
	}
	public class ChartChangeTypeCommand : ChartDialogCommandBase {
		public ChartChangeTypeCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ChartChangeType) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowChangeChartTypeForm(new ChangeChartTypeViewModel(Control, Chart));
		}
	}
	public class ChartSelectDataCommand : ChartDialogCommandBase {
		public ChartSelectDataCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ChartSelectData) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowChartSelectDataForm(new ChartSelectDataViewModel(Control, Chart));
		}
	}
	public class MoveChartCommand : ChartDialogCommandBase {
		public MoveChartCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.MoveChart) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowMoveChartForm(new MoveChartViewModel(Control, Chart));
		}
	}
	// Puts a new drawing object at a cell of the active sheet, named by its kind and number, and selects it.
	// Positions and sizes come in pixels; the model keeps layout units.
	public abstract class InsertDrawingObjectCommandBase : SpreadsheetCommand {
		protected InsertDrawingObjectCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected Worksheet ActiveSheet { get { return Control.InnerControl.DocumentModel.ActiveSheet; } }
		protected void AddDrawingObject(DrawingObject drawing, string kind, CellPosition position, double width, double height) {
			Worksheet sheet = ActiveSheet;
			double x = 0;
			double y = 0;
			for (int i = 0; i < position.Column; i++)
				x += sheet.GetColumnWidth(i);
			for (int i = 0; i < position.Row; i++)
				y += sheet.GetRowHeight(i);
			drawing.Name = kind + " " + (sheet.DrawingObjects.Count + 1);
			drawing.Bounds = new Rectangle(ToLayoutUnits(x, DocumentModel.DpiX), ToLayoutUnits(y, DocumentModel.DpiY), ToLayoutUnits(width, DocumentModel.DpiX), ToLayoutUnits(height, DocumentModel.DpiY));
			sheet.DrawingObjects.Add(drawing);
			sheet.Selection.SetSelectedDrawingIndexes(new int[] { sheet.DrawingObjects.Count - 1 });
		}
		static int ToLayoutUnits(double pixels, float dpi) {
			return (int)Math.Round(pixels * DocumentLayoutUnitConverter.LayoutUnitsPerInch / dpi);
		}
	}
	// A chart of the type its id names, on the data of the selected range, beside that range's used part.
	public class InsertChartCommand : InsertDrawingObjectCommandBase {
		const double ChartWidth = 480;
		const double ChartHeight = 288;
		public InsertChartCommand(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			CellRange range = ActiveSheet.Selection.ActiveRange;
			Chart chart = new Chart(ActiveSheet) { DataRange = range };
			chart.Views.Add(new ChartView(chart, ChangeChartTypeViewModel.GetViewType(Id).Value));
			AddDrawingObject(chart, "Chart", new CellPosition(ActiveSheet.GetUsedPart(range).BottomRight.Column + 1, range.TopLeft.Row), ChartWidth, ChartHeight);
		}
	}
	// The picture of an image file chosen in an open file dialog, at the active cell in the image's size.
	public class InsertPictureCommand : InsertDrawingObjectCommandBase {
		public InsertPictureCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.InsertPicture) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			using (OpenFileDialog dialog = new OpenFileDialog() { Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png;*.tif;*.tiff" }) {
				if (dialog.ShowDialog() != DialogResult.OK)
					return;
				Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(dialog.FileName)));
				AddDrawingObject(new Picture(ActiveSheet, new OfficeImage(image)), "Picture", ActiveSheet.Selection.ActiveCell, image.Width, image.Height);
			}
		}
	}
	// The chart layout and style galleries hand their choice over as the state's EditValue: a layout
	// modifier, a style number. A UI update clears the layout (a chart keeps no modifier: a layout picked
	// again is applied again) and shows the selected chart's style.
	public class ModifyChartLayoutCommand : ChartDialogCommandBase {
		public ModifyChartLayoutCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ModifyChartLayout) {
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			if (state.Enabled)
				state.EditValue = null;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			ChartLayoutModifier modifier = state.EditValue as ChartLayoutModifier;
			if (modifier != null)
				modifier.Apply(Chart);
		}
	}
	public class ModifyChartStyleCommand : ChartDialogCommandBase {
		public ModifyChartStyleCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ModifyChartStyle) {
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			if (state.Enabled)
				state.EditValue = Chart.Style;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			if (state.EditValue is int)
				Chart.Style = (int)state.EditValue;
		}
	}
	public class FormatPictureCommand : SpreadsheetCommand {
		public FormatPictureCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatPicture) {
		}
		Picture Picture {
			get {
				SheetViewSelection selection = Control.InnerControl.DocumentModel.ActiveSheet.Selection;
				return selection.SelectedDrawingIndexes.Count > 0 ? selection.Sheet.DrawingObjects[selection.SelectedDrawingIndexes[0]] as Picture : null;
			}
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled = state.Enabled && Picture != null;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowFormatPictureForm(new FormatPictureViewModel(Control, Picture));
		}
	}
}
