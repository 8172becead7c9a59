/*
 * Draws a preview of a conditional formatting rule into a WPF user control. On each render,
 * OnRender sizes a rectangle to the drawPanel element and asks CreatePreview for a drawer that
 * matches the rule's Type. That drawer then paints into the same DrawingContext. The drawers share
 * a base class that holds the context, the rectangle and a color conversion that turns a null or
 * empty color into black.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using DevExpress.SyvoRia.Model;
using DevExpress.Office.Utils;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.SyvoRia;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingRulesManagerPreviewControl : UserControl {
		/// <summary>
		/// Rebuilt on every render from drawPanel's current actual size, with its origin at 0,0.
		/// </summary>
		Rect drawingRectangle;
		public ConditionalFormattingRulesManagerPreviewControl() {
			InitializeComponent();
		}
		public IConditionalFormattingViewInfo ViewInfo { get; set; }
		public ISpreadsheetControl Control { get; set; }
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			// ViewInfo and Control are set from outside after construction, so until then only the
			// base rendering happens.
			if (ViewInfo == null)
				return;
			drawingRectangle = new Rect(new Point(0, 0), new Size(drawPanel.ActualWidth, drawPanel.ActualHeight));
			DrawConditionalFormattingPreviewBase drawPreview = CreatePreview(ViewInfo, drawingContext, drawingRectangle);
			if (drawPreview != null)
				drawPreview.Draw();
		}
		DrawConditionalFormattingPreviewBase CreatePreview(IConditionalFormattingViewInfo viewInfo, DrawingContext drawingContext, Rect drawingRectangle) {
			// Formula rules pass only their Format to the drawer. Any type not listed returns
			// null, and OnRender then draws nothing.
			switch (viewInfo.Type) {
				case ConditionalFormattingType.ColorScale:
					return new DrawColorScaleConditionalFormattingPreview((ColorScaleConditionalFormattingViewInfo)viewInfo,
						drawingContext, drawingRectangle);
				case ConditionalFormattingType.DataBar:
					return new DrawDataBarConditionalFormattingPreview(Control,
						(DataBarConditionalFormattingViewInfo)viewInfo, drawingContext, drawingRectangle);
				case ConditionalFormattingType.IconSet:
					return new DrawIconSetConditionalFormattingPreview(Control, (IconSetConditionalFormattingViewInfo)viewInfo,
						drawingContext, drawingRectangle);
				case ConditionalFormattingType.Formula:
					return new DrawFormulaConditionalFormattngPreview(Control, ((FormulaConditionalFormattingViewInfoBase)viewInfo).Format,
						drawingContext, drawingRectangle);
			}
		return null;
	  }
  }
	public abstract class DrawConditionalFormattingPreviewBase {
		protected DrawingContext drawingContext;
		protected Rect drawingRectangle;
		public abstract void Draw();
		protected DrawConditionalFormattingPreviewBase(DrawingContext drawingContext, Rect drawingRectangle) {
			this.drawingContext = drawingContext;
			this.drawingRectangle = drawingRectangle;
		}
		protected System.Windows.Media.Color ToMediaColor(System.Drawing.Color? color) {
			// A null color reads as the default Color, whose IsEmpty is true, so both null and
			// empty colors are drawn as black.
			if (color.GetValueOrDefault().IsEmpty)
				color = System.Drawing.Color.Black;
			return color.Value.ToWpfColor();
	  }
  }
	public class DrawColorScaleConditionalFormattingPreview : DrawConditionalFormattingPreviewBase {
		ColorScaleConditionalFormattingViewInfo viewInfo;
		public DrawColorScaleConditionalFormattingPreview(ColorScaleConditionalFormattingViewInfo viewInfo, DrawingContext drawingContext, Rect drawingRectangle)
			: base(drawingContext, drawingRectangle) {
			this.viewInfo = viewInfo;
		}
		public override void Draw() {
			drawingContext.DrawRectangle(GetGradientBrush(), null, drawingRectangle);
		}
		LinearGradientBrush GetGradientBrush() {
			// Without a valid middle point, the scale is a plain two-color gradient from the low
			// color to the high color.
			if (!viewInfo.MiddlePoint.IsValid)
				return new LinearGradientBrush(ToMediaColor(viewInfo.LowPointColor), ToMediaColor(viewInfo.HighPointColor),
					new Point(0, 0.5), new Point(1, 0.5));
			return GetGradientBrushCore();
		}
		LinearGradientBrush GetGradientBrushCore() {
			// The points are relative to the rectangle's bounds, so the gradient runs left to
			// right at half height. With a width of 200, the low color sits at x=0, the middle
			// color at x=100 and the high color at x=200.
			return new LinearGradientBrush() {
				StartPoint = new Point(0, 0.5),
				EndPoint = new Point(1, 0.5),
				GradientStops = {
					CreateGradientStop(ToMediaColor(viewInfo.LowPointColor), 0),
					CreateGradientStop(ToMediaColor(viewInfo.MiddlePointColor), 0.5),
					CreateGradientStop(ToMediaColor(viewInfo.HighPointColor), 1) } };
	  }
		GradientStop CreateGradientStop(System.Windows.Media.Color pointColor, double offset) {
			return new GradientStop() { Color = pointColor, Offset = offset };
	  }
  }
}
