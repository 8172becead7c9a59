/* Stand-in for the engine's view models of the chart and picture dialogs: change chart type, select data,
   move chart and format picture, each applying its values to the drawing object of the plain model. */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Office;
using DevExpress.Office.Layout;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Forms {
	public class ChangeChartTypeViewModel : PivotChartViewModelBase {
		readonly Chart chart;
		public ChangeChartTypeViewModel(ISpreadsheetControl control, Chart chart)
			: base(control) {
			this.chart = chart;
		}
		public SpreadsheetCommandId CommandId { get; set; }
		// The chart type of an insert-chart command is the first type its name tells; cylinders, cones and
		// pyramids are columns, or bars when horizontal.
		internal static ChartViewType? GetViewType(SpreadsheetCommandId commandId) {
			string name = commandId.ToString();
			if (!name.StartsWith("InsertChart", StringComparison.Ordinal))
				return null;
			if (name.Contains("Horizontal"))
				return ChartViewType.Bar;
			ChartViewType result = ChartViewType.Column;
			int position = name.Length;
			foreach (ChartViewType viewType in Enum.GetValues(typeof(ChartViewType))) {
				int index = name.IndexOf(viewType.ToString(), StringComparison.Ordinal);
				if (index >= 0 && index < position) {
					position = index;
					result = viewType;
				}
			}
			return result;
		}
		public bool IsChartType(SpreadsheetCommandId commandId) {
			return chart.Views.Count > 0 && GetViewType(commandId) == chart.Views[0].ViewType;
		}
		public override bool Validate() {
			if (GetViewType(CommandId) != null)
				return true;
			HandleError("Select a chart type.");
			return false;
		}
		public override void ApplyChanges() {
			chart.BeginUpdate();
			chart.Views.Clear();
			chart.Views.Add(new ChartView(chart, GetViewType(CommandId).Value));
			chart.EndUpdate();
		}
	}
	public class ChartSelectDataViewModel : PivotChartViewModelBase {
		readonly Chart chart;
		public ChartSelectDataViewModel(ISpreadsheetControl control, Chart chart)
			: base(control) {
			this.chart = chart;
			CellRange range = chart.DataRange != null ? chart.DataRange.GetAreaByIndex(0) : null;
			Reference = range != null ? GetReference(range) : string.Empty;
			ShowDataInHiddenRowsAndColumns = !chart.PlotVisibleOnly;
		}
		public string Reference { get; set; }
		public bool ShowDataInHiddenRowsAndColumns { get; set; }
		public override bool Validate() {
			return ValidateReference(Reference, false);
		}
		public override void ApplyChanges() {
			chart.DataRange = CellRangeBase.TryParse(Reference, DocumentModel.DataContext);
			chart.PlotVisibleOnly = !ShowDataInHiddenRowsAndColumns;
		}
	}
	// Moves the chart onto a new chart sheet of the given name, or onto another existing worksheet, and selects it
	// there; a chart sheet it leaves is removed. From a chart sheet, the worksheet behind it is offered.
	public class MoveChartViewModel : PivotChartViewModelBase {
		readonly Chart chart;
		public MoveChartViewModel(ISpreadsheetControl control, Chart chart)
			: base(control) {
			this.chart = chart;
			SheetNames = DocumentModel.Sheets.GetSheetNames();
			SheetName = (chart.Worksheet as Worksheet ?? DocumentModel.ActiveSheet).Name;
			int number = 1;
			while (DocumentModel.GetSheetByName("Chart" + number) != null)
				number++;
			NewSheetName = "Chart" + number;
		}
		public bool IsNewSheet { get; set; }
		public bool IsObjectIn { get { return !IsNewSheet; } set { IsNewSheet = !value; } }
		public string NewSheetName { get; set; }
		public List<string> SheetNames { get; private set; }
		public string SheetName { get; set; }
		public override bool Validate() {
			if (!IsNewSheet || (!string.IsNullOrEmpty(NewSheetName) && DocumentModel.GetSheetByName(NewSheetName) == null))
				return true;
			HandleError("The sheet name is empty or already used.");
			return false;
		}
		public override void ApplyChanges() {
			Chartsheet chartsheet = IsNewSheet ? new Chartsheet(DocumentModel, NewSheetName) : null;
			InternalSheetBase target = chartsheet ?? (InternalSheetBase)DocumentModel.Sheets[SheetName];
			if (target == null || target == chart.Worksheet)
				return;
			if (chartsheet != null)
				DocumentModel.Chartsheets.Add(chartsheet);
			chart.Worksheet.Selection.SetSelectedDrawingIndexes(new int[0]);
			chart.Worksheet.DrawingObjects.Remove(chart);
			DocumentModel.Chartsheets.Remove(chart.Worksheet as Chartsheet);
			target.DrawingObjects.Add(chart);
			chart.Worksheet = target;
			target.Selection.SetSelectedDrawingIndexes(new int[] { target.DrawingObjects.Count - 1 });
			if (chartsheet != null)
				DocumentModel.ActiveChartsheet = chartsheet;
			else
				DocumentModel.ActiveSheetIndex = DocumentModel.Sheets.IndexOf((Worksheet)target);
		}
	}
	// Sizes and crops are in inches; the picture's bounds are in layout units.
	public class FormatPictureViewModel : PivotChartViewModelBase {
		const double MaxSizeInInches = 22;
		const double ImageDpi = 96;
		readonly Picture picture;
		readonly double originalHeight;
		readonly double originalWidth;
		double height, width, rotation, heightInPercent, widthInPercent;
		double cropLeft, cropTop, cropRight, cropBottom, brightness, contrast;
		public FormatPictureViewModel(ISpreadsheetControl control, Picture picture)
			: base(control) {
			this.picture = picture;
			Image image = picture.Image != null ? picture.Image.NativeImage : null;
			originalHeight = image != null ? image.Height / ImageDpi : FromLayoutUnits(picture.Bounds.Height);
			originalWidth = image != null ? image.Width / ImageDpi : FromLayoutUnits(picture.Bounds.Width);
			Height = FromLayoutUnits(picture.Bounds.Height);
			Width = FromLayoutUnits(picture.Bounds.Width);
			Rotation = picture.Rotation;
			LockAspectRatio = picture.LockAspectRatio;
			CropLeft = picture.CropLeft;
			CropTop = picture.CropTop;
			CropRight = picture.CropRight;
			CropBottom = picture.CropBottom;
			Brightness = picture.Brightness;
			Contrast = picture.Contrast;
		}
		public DocumentUnit DefaultUnit { get { return DocumentUnit.Inch; } }
		public double MaxSizeValueInUIUnits { get { return MaxSizeInInches; } }
		public bool RotationEnabled { get { return true; } }
		public bool LockAspectRatio { get; set; }
		public bool RelativeResize { get; set; }
		// A changed height or width changes its percent of the original size, and the other side too
		// while the aspect ratio is locked.
		public double Height {
			get { return height; }
			set { SetSize(value, LockAspectRatio && height > 0 ? width * value / height : width); }
		}
		public double Width {
			get { return width; }
			set { SetSize(LockAspectRatio && width > 0 ? height * value / width : height, value); }
		}
		public double HeightInPercent { get { return heightInPercent; } set { Height = originalHeight * value / 100; } }
		public double WidthInPercent { get { return widthInPercent; } set { Width = originalWidth * value / 100; } }
		public double Rotation { get { return rotation; } set { SetProperty(ref rotation, value, "Rotation"); } }
		public double CropLeft { get { return cropLeft; } set { SetProperty(ref cropLeft, value, "CropLeft"); } }
		public double CropTop { get { return cropTop; } set { SetProperty(ref cropTop, value, "CropTop"); } }
		public double CropRight { get { return cropRight; } set { SetProperty(ref cropRight, value, "CropRight"); } }
		public double CropBottom { get { return cropBottom; } set { SetProperty(ref cropBottom, value, "CropBottom"); } }
		public double Brightness { get { return brightness; } set { SetProperty(ref brightness, value, "Brightness"); } }
		public double Contrast { get { return contrast; } set { SetProperty(ref contrast, value, "Contrast"); } }
		void SetSize(double newHeight, double newWidth) {
			SetProperty(ref height, newHeight, "Height");
			SetProperty(ref width, newWidth, "Width");
			SetProperty(ref heightInPercent, originalHeight > 0 ? height / originalHeight * 100 : 100, "HeightInPercent");
			SetProperty(ref widthInPercent, originalWidth > 0 ? width / originalWidth * 100 : 100, "WidthInPercent");
		}
		public void ResetSizesTab() {
			SetSize(originalHeight, originalWidth);
			Rotation = 0;
		}
		public void ResetPictureTab() {
			CropLeft = 0;
			CropTop = 0;
			CropRight = 0;
			CropBottom = 0;
			Brightness = 0;
			Contrast = 0;
		}
		public override bool Validate() {
			if (height > 0 && width > 0 && height <= MaxSizeInInches && width <= MaxSizeInInches)
				return true;
			HandleError("The size is out of range.");
			return false;
		}
		public override void ApplyChanges() {
			Rectangle bounds = picture.Bounds;
			picture.Bounds = new Rectangle(bounds.X, bounds.Y, ToLayoutUnits(width), ToLayoutUnits(height));
			picture.Rotation = rotation;
			picture.LockAspectRatio = LockAspectRatio;
			picture.CropLeft = cropLeft;
			picture.CropTop = cropTop;
			picture.CropRight = cropRight;
			picture.CropBottom = cropBottom;
			picture.Brightness = brightness;
			picture.Contrast = contrast;
		}
		static double FromLayoutUnits(int value) {
			return value / DocumentLayoutUnitConverter.LayoutUnitsPerInch;
		}
		static int ToLayoutUnits(double value) {
			return (int)Math.Round(value * DocumentLayoutUnitConverter.LayoutUnitsPerInch);
		}
	}
}
