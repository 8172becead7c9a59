/*
 * Paints cell fill previews onto a WPF DrawingContext. DrawFill sends a merged fill to the pattern
 * path or, for any other fill type, to the gradient path, which resolves stop colors from the
 * document model and ends in the public DrawGradientFill that the fill-effects control also calls.
 * Colors arrive as System.Drawing colors and are converted to WPF colors before brushes are built.
 */
using System.Drawing;
using DevExpress.SyvoRia.Model;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using Rect = System.Windows.Rect;
using WpfWindows = System.Windows;
using WpfMedia = System.Windows.Media;
using DevExpress.Utils;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public static class FillPreviewPainter { 
		public static void DrawFill(DocumentModel documentModel, WpfMedia.DrawingContext drawingContext, MergedFillInfo fill, Rect bounds) {
			// A fill with no type draws nothing.
			if (!fill.FillType.HasValue)
				return;
			switch(fill.FillType.Value) { 
				case ModelFillType.Pattern:
					DrawPatternFill(drawingContext, fill.PatternFill, bounds);
					break;
				// Any fill type other than Pattern is treated as a gradient.
				default:
					DrawGradientFill(documentModel, drawingContext, fill.GradientFill, bounds);
					break;
			}
		}
		static void DrawPatternFill(WpfMedia.DrawingContext drawingContext, MergedPatternFill patternFill, Rect bounds) {
			DevExpress.Export.Xl.XlPatternType? patternType = patternFill.PatternType;
			System.Drawing.Color? foreColor = patternFill.ForeColor;
			System.Drawing.Color? backColor = patternFill.BackColor;
			// Nothing is drawn unless both colors and the pattern type are known and the type is
			// not None.
			bool canDrawPatternFill = foreColor.HasValue && backColor.HasValue && patternType.HasValue && patternType.Value != DevExpress.Export.Xl.XlPatternType.None;
			if (canDrawPatternFill)
				DrawPatternFill(drawingContext, bounds, patternType.Value, foreColor.Value, backColor.Value);
		}
		static void DrawPatternFill(WpfMedia.DrawingContext drawingContext, Rect bounds, DevExpress.Export.Xl.XlPatternType patternType, System.Drawing.Color foreColor, System.Drawing.Color backColor) {
			// The background is painted first so the pattern brush drawn over it shows it through
			// its gaps; a transparent or empty back color leaves the area unpainted.
			if (!DXColor.IsTransparentOrEmpty(backColor)) {
				WpfMedia.Brush backBrush = new WpfMedia.SolidColorBrush(ToMediaColor(backColor));
				drawingContext.DrawRectangle(backBrush, null, bounds);
			}
			// A Solid pattern draws only the background rectangle, with no pattern brush on top.
			if (patternType != DevExpress.Export.Xl.XlPatternType.Solid) {
				WpfMedia.Brush foreBrush = DevExpress.Garsator.Spreadsheet.Internal.PatternFillProvider.GetPatternFillBrush(patternType, ToMediaColor(foreColor));
				drawingContext.DrawRectangle(foreBrush, null, bounds);
			}
		}
		static void DrawGradientFill(DocumentModel documentModel, WpfMedia.DrawingContext drawingContext, MergedGradientFill gradientFill, Rect bounds) {
			System.Drawing.Color firstColor = gradientFill.GetFirstStopColor(documentModel);
			System.Drawing.Color secondColor = gradientFill.GetSecondStopColor(documentModel);
			GradientVariantInfo gradientInfo = new GradientVariantInfo(gradientFill);
			DrawGradientFill(drawingContext, gradientInfo, bounds, firstColor, secondColor);
		}
		/// <summary>
		/// Empty colors become black; the gradient path converts with ToWpfColor directly and does
		/// not go through this substitution.
		/// </summary>
		static WpfMedia.Color ToMediaColor(System.Drawing.Color color) {
			if (color.IsEmpty)
				color = System.Drawing.Color.Black;
			return color.ToWpfColor();
		}
		public static void DrawGradientFill(WpfMedia.DrawingContext drawingContext, GradientVariantInfo gradientInfo, WpfWindows.Rect bounds, System.Drawing.Color firstColor, System.Drawing.Color secondColor) {
			if (gradientInfo == null)
				return;
			if (gradientInfo.GradientType == ModelGradientFillType.Linear) {
				System.Windows.Media.GradientStopCollection stops = new System.Windows.Media.GradientStopCollection();
				// With IsSingleColorBothEnds the first color sits at both ends and the second in
				// the middle, giving first, second, first at offsets 0, 0.5 and 1.
				if (gradientInfo.IsSingleColorBothEnds) {
					stops.Add(new System.Windows.Media.GradientStop(firstColor.ToWpfColor(), 0d));
					stops.Add(new System.Windows.Media.GradientStop(secondColor.ToWpfColor(), 0.5d));
					stops.Add(new System.Windows.Media.GradientStop(firstColor.ToWpfColor(), 1d));
				}
				else {
					stops.Add(new System.Windows.Media.GradientStop(firstColor.ToWpfColor(), 0d));
					stops.Add(new System.Windows.Media.GradientStop(secondColor.ToWpfColor(), 1d));
				}
				System.Windows.Media.LinearGradientBrush brush = new System.Windows.Media.LinearGradientBrush(stops);
				// The start and end points are computed in absolute coordinates from the bounds
				// and degree, so MappingMode must be Absolute for them not to be read as fractions
				// of the rectangle.
				WpfWindows.Point[] points = WorksheetBackgroundControl.CalculateLinearBrushPoints(bounds.ToRectangle(), gradientInfo.Degree);
				brush.MappingMode = System.Windows.Media.BrushMappingMode.Absolute;
				brush.StartPoint = points[0];
				brush.EndPoint = points[1];
				brush.Freeze();
				drawingContext.DrawRectangle(brush, null, bounds);
			}
			else {
				// Every non-linear type is drawn as a radial brush from the first color at the
				// center to the second at the edge.
				IConvergenceInfo info = gradientInfo.Convergence;
				System.Windows.Media.RadialGradientBrush brush = new System.Windows.Media.RadialGradientBrush(new System.Windows.Media.GradientStopCollection() { new System.Windows.Media.GradientStop(firstColor.ToWpfColor(), 0), new System.Windows.Media.GradientStop(secondColor.ToWpfColor(), 1) });
				// The origin is the midpoint of the convergence box, read as fractions of the
				// bounds under the brush's default relative mapping; Left=Right=0 and Top=Bottom=1
				// give (0, 1), the bottom-left corner.
				brush.GradientOrigin = new System.Windows.Point((info.Left + info.Right) / 2.0f, (info.Top + info.Bottom) / 2.0f);
				drawingContext.DrawRectangle(brush, null, bounds);
			}				
		}
	}
}
