/*
 * Three painters render conditional formatting previews into a WPF DrawingContext and rectangle
 * held by the shared base class. Each painter is built with its view info or format and draws only
 * when Draw is called. The data bar painter draws a framed, skin-coloured inset box and then a bar
 * that leaves one fifth of the width empty on the side away from the bar's origin. The icon set
 * painter packs its icons into one bitmap and places it near the left edge. The formula painter
 * draws fill, then borders, then sample text, so each layer lands on top of the one before.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Windows;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;
	using DevExpress.SyvoRia.Forms;
	using DevExpress.SyvoRia.Internal;
	using DevExpress.SyvoRia.Localization;
	using DevExpress.SyvoRia.Model;
	using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
	using SD = System.Drawing;
	using DXColor = DevExpress.Utils.DXColor;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.Export.Xl;
	using System.Windows.Media.Effects;
	public class DrawDataBarConditionalFormattingPreview : DrawConditionalFormattingPreviewBase {
		DevExpress.SyvoRia.ISpreadsheetControl control;
		DataBarConditionalFormattingViewInfo viewInfo;
		/// <summary>
		/// Inset between the outer frame and both the background and the bar; a 100x20 rectangle at
		/// the origin gives an inner box from (3,3) to (97,17).
		/// </summary>
		int offset = 3;
		public DrawDataBarConditionalFormattingPreview(DevExpress.SyvoRia.ISpreadsheetControl control, DataBarConditionalFormattingViewInfo viewInfo, DrawingContext drawingContext, Rect drawingRectangle)
			: base(drawingContext, drawingRectangle) {
			this.control = control;
			this.viewInfo = viewInfo;
		}
		public Color SkinBackColor { get { return ToMediaColor(control.InnerControl.DocumentModel.SkinBackColor); } }
		public bool IsRightToLeft { get { return control.Document.Options.Culture.TextInfo.IsRightToLeft; } }
		/// <summary>
		/// The background goes first because the bar rectangle lies inside it and would be covered
		/// if the order were swapped.
		/// </summary>
		public override void Draw() {
			DrawBackground();
			DrawPreviewContent();
		}
		void DrawBackground() {
			Color color = SkinBackColor;
			Point drawingRectangleTopLeft = drawingRectangle.TopLeft;
			Point drawingRectangleBottomRight = drawingRectangle.BottomRight;
			Rect rectangle;
			Rect drawRectangle = drawingRectangle;
			drawingRectangleTopLeft = new Point(drawingRectangleTopLeft.X + offset, drawingRectangleTopLeft.Y + offset);
			drawingRectangleBottomRight = new Point(drawingRectangleBottomRight.X - offset, drawingRectangleBottomRight.Y - offset);
			rectangle = new Rect(drawingRectangleTopLeft, drawingRectangleBottomRight);
			SolidColorBrush brush = new SolidColorBrush(color);
			// The frame uses the full rectangle while the fill uses the inset one, so a gap of
			// offset units stays between frame and fill.
			drawingContext.DrawRectangle(null, new Pen(SystemColors.ActiveBorderBrush, 1), drawRectangle);
			drawingContext.DrawRectangle(brush, null, rectangle);
		}
		void DrawPreviewContent() {
			Point drawingRectangleTopLeft = drawingRectangle.TopLeft;
			Point drawingRectangleBottomRight = drawingRectangle.BottomRight;
			// One fifth of the width stays unfilled so the bar looks partial; with a width of 100
			// the bar spans x 3..77 when left-anchored, or 23..97 when right-anchored.
			double unitLengthInPoints = drawingRectangle.Width * 1 / 5;
			// The bar is right-anchored when its direction is RightToLeft, or when it is Context
			// and the document culture reads right to left.
			if (viewInfo.DataBarDirection == ConditionalFormattingDataBarDirection.RightToLeft || (viewInfo.DataBarDirection == ConditionalFormattingDataBarDirection.Context && IsRightToLeft)) {
				drawingRectangleTopLeft = new Point(drawingRectangleTopLeft.X + unitLengthInPoints + offset, drawingRectangleTopLeft.Y + offset);
				drawingRectangleBottomRight = new Point(drawingRectangleBottomRight.X - offset, drawingRectangleBottomRight.Y - offset);
			} else {
				drawingRectangleTopLeft = new Point(drawingRectangleTopLeft.X + offset, drawingRectangleTopLeft.Y + offset);
				drawingRectangleBottomRight = new Point(drawingRectangleBottomRight.X - unitLengthInPoints - offset, drawingRectangleBottomRight.Y - offset);
			}
			Rect rectangle = new Rect(drawingRectangleTopLeft, drawingRectangleBottomRight);
			if (viewInfo.GradientFill) {
				drawingContext.DrawRectangle(GetGradientBrush(IsRightToLeft), null, rectangle);
			} else {
				drawingContext.DrawRectangle(GetSolidBrush(viewInfo.FillColor), null, rectangle);
			}
			// A 1-unit border in BorderColor is added when either the border colour or the
			// negative-value border colour is not empty.
			if (viewInfo.BorderColor != SD.Color.Empty || viewInfo.NegativeValueBorderColor != SD.Color.Empty) {
				drawingContext.DrawRectangle(null, new Pen(GetSolidBrush(viewInfo.BorderColor), 1), rectangle);
			}
		}
		/// <summary>
		/// Uses the same right-anchoring test as DrawPreviewContent, so the opaque fill colour sits
		/// at the bar's origin and the fully transparent colour at its free end.
		/// </summary>
		LinearGradientBrush GetGradientBrush(bool isRightToLeft) {
			Color none = Color.FromArgb(0, 0, 0, 0);
			bool isRightAlignment = viewInfo.DataBarDirection == ConditionalFormattingDataBarDirection.RightToLeft || (viewInfo.DataBarDirection == ConditionalFormattingDataBarDirection.Context && isRightToLeft);
			return isRightAlignment ? GetGradientBrushCore(none, ToMediaColor(viewInfo.FillColor), isRightAlignment) : GetGradientBrushCore(ToMediaColor(viewInfo.FillColor), none, isRightAlignment);
		}
		/// <summary>
		/// Builds a horizontal three-stop gradient over the brush's relative width. Left-anchored,
		/// the first colour holds solid from 0 to 0.25 and then fades to the second by 1.
		/// Right-anchored, the first fades into the second by 0.75, and the second holds solid to
		/// 1.
		/// </summary>
		LinearGradientBrush GetGradientBrushCore(Color first, Color second, bool isRightAlignment) {
			LinearGradientBrush gradientBrush = new LinearGradientBrush();
			gradientBrush.StartPoint = new Point(0, 0.5);
			gradientBrush.EndPoint = new Point(1, 0.5);
			gradientBrush.GradientStops.Add(CreateGradientStop(first, 0.0));
			if (isRightAlignment)
				gradientBrush.GradientStops.Add(CreateGradientStop(second, 0.75));
			else
				gradientBrush.GradientStops.Add(CreateGradientStop(first, 0.25));
			gradientBrush.GradientStops.Add(CreateGradientStop(second, 1));
			return gradientBrush;
		}
		GradientStop CreateGradientStop(Color pointColor, double offset) {
			return new GradientStop() { Color = pointColor, Offset = offset };
		}
		SolidColorBrush GetSolidBrush(SD.Color color) {
			return new SolidColorBrush(ToMediaColor(color));
		}
	}
	public class DrawIconSetConditionalFormattingPreview : DrawConditionalFormattingPreviewBase {
		DevExpress.SyvoRia.ISpreadsheetControl control;
		IconSetConditionalFormattingViewInfo viewInfo;
		/// <summary>
		/// Number of icon slots, 3 to 5, set once in the constructor by SetIconCount and used both
		/// for the drawing loop and for the bitmap width.
		/// </summary>
		int iconCount;
		public DrawIconSetConditionalFormattingPreview(DevExpress.SyvoRia.ISpreadsheetControl control, IconSetConditionalFormattingViewInfo viewInfo, DrawingContext drawingContext, Rect drawingRectangle)
			: base(drawingContext, drawingRectangle) {
			this.control = control;
			this.viewInfo = viewInfo;
			SetIconCount();
		}
		public override void Draw() {
			ImageSource imageIconSet = GetImage();
			drawingContext.DrawImage(imageIconSet, GetImageBounds(imageIconSet));
		}
		ImageSource GetImage() {
			const int iconSize = 16;
			const int offset = 2;
			DrawingVisual visual = new DrawingVisual();
			using(DrawingContext dc = visual.RenderOpen()) {
				// i runs from the highest index down to 0 while j counts up, so
				// CustomIcons[iconCount - 1] lands leftmost. Each slot is 16 wide plus a 2-unit
				// gap, so slot j = 2 starts at x = 36. A NoIcons entry leaves its slot blank
				// instead of closing the gap.
				for(int i = iconCount - 1, j = 0; i >= 0; i--, j++) {
					CustomIconViewInfo viewInfo = this.viewInfo.CustomIcons[i];
					if (viewInfo.IconSet == IconSetType.NoIcons)
						continue;
					dc.DrawImage(ConditionalFormattingIconSet.GetImage(viewInfo.IconSet, viewInfo.IconIndex).ToImageSource(), new Rect(iconSize * j + offset * j, 0, iconSize, iconSize));
				}
			}
			// The width reserves a gap after every icon, the last one included: three icons give 3
			// * 16 + 3 * 2 = 54 pixels. At 96 DPI one pixel equals one unit.
			RenderTargetBitmap result = new RenderTargetBitmap(iconSize * iconCount + offset * iconCount, iconSize, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
			result.Render(visual);
			return result;
		}
		Rect GetImageBounds(ImageSource imageIconSet) {
			const int offset = 3;
			// Centres the bitmap vertically and places it 3 units from x = 0, not from the
			// rectangle's X. The top is truncated: a height of 25 with a 16-high image gives
			// (int)4.5 = 4.
			int top = (int)(drawingRectangle.Height / 2 - imageIconSet.Height / 2);
			return new Rect(new Point(offset, top), new Size(imageIconSet.Width, imageIconSet.Height));
		}
		/// <summary>
		/// Covers every case: a valid fifth icon gives 5; a valid fourth with an invalid fifth
		/// gives 4; neither valid gives 3.
		/// </summary>
		void SetIconCount() {
			if (viewInfo.FifthCustomIcon.IsValid)
				iconCount = 5;
			if (viewInfo.FourthCustomIcon.IsValid && !viewInfo.FifthCustomIcon.IsValid)
				iconCount = 4;
			if (!viewInfo.FourthCustomIcon.IsValid && !viewInfo.FifthCustomIcon.IsValid)
				iconCount = 3;
		}
	}
	public class DrawFormulaConditionalFormattngPreview : DrawConditionalFormattingPreviewBase {
		DevExpress.SyvoRia.ISpreadsheetControl control;
		MergedDifferentialFormat format;
		public DrawFormulaConditionalFormattngPreview(DevExpress.SyvoRia.ISpreadsheetControl control, MergedDifferentialFormat format, DrawingContext drawingContext, Rect drawingRectangle)
			: base(drawingContext, drawingRectangle) {
			this.control = control;
			this.format = format;
		}
		DevExpress.SyvoRia.Model.DocumentModel DocumentModel {
			get { return control.InnerControl.DocumentModel; }
		}
		public SD.Color SkinForeColor { get { return DocumentModel.SkinForeColor; } }
		public MergedFillInfo Fill { get { return format.Fill; } }
		public MergedBorderInfo Border { get { return format.Border; } }
		public MergedFontInfo Font { get { return format.Font; } }
		/// <summary>
		/// The order matters: borders are drawn over the fill, and the text is drawn over both.
		/// </summary>
		public override void Draw() {
			DrawFill();
			DrawBorder();
			DrawText();
		}
		void DrawFill() {
			// A null or default format draws no fill and no borders, and DrawText then shows the
			// no-preview message instead.
			if (format != null && !format.IsDefault)
				FillPreviewPainter.DrawFill(DocumentModel, drawingContext, format.Fill, drawingRectangle);
		}
		void DrawBorder() {
			if (format == null || format.IsDefault) return;
			DrawLeftBorder(drawingContext);
			DrawRightBorder(drawingContext);
			DrawTopBorder(drawingContext);
			DrawBottomBorder(drawingContext);
		}
		void DrawLeftBorder(DrawingContext dc) {
			// A null line style means that side has no border; the same check guards the right,
			// top and bottom sides.
			if (Border.LeftLineStyle != null) {
				Point from = new Point(drawingRectangle.X, drawingRectangle.Y);
				Point to = new Point(drawingRectangle.BottomLeft.X, drawingRectangle.BottomLeft.Y);
				DrawLine(dc, GetBorderPen(Border.LeftColor, Border.LeftLineStyle), from, to);
			}
		}
		void DrawRightBorder(DrawingContext dc) {
			if (Border.RightLineStyle != null) {
				Point from = new Point(drawingRectangle.TopRight.X, drawingRectangle.TopRight.Y);
				Point to = new Point(drawingRectangle.BottomRight.X, drawingRectangle.BottomRight.Y);
				DrawLine(dc, GetBorderPen(Border.RightColor, Border.RightLineStyle), from, to);
			}
		}
		void DrawTopBorder(DrawingContext dc) {
			if (Border.TopLineStyle != null) {
				Point from = new Point(drawingRectangle.X, drawingRectangle.Y);
				Point to = new Point(drawingRectangle.TopRight.X, drawingRectangle.TopRight.Y);
				DrawLine(dc, GetBorderPen(Border.TopColor, Border.TopLineStyle), from, to);
			}
		}
		void DrawBottomBorder(DrawingContext dc) {
			if (Border.BottomLineStyle != null) {
				Point from = new Point(drawingRectangle.BottomLeft.X, drawingRectangle.BottomLeft.Y);
				Point to = new Point(drawingRectangle.BottomRight.X, drawingRectangle.BottomRight.Y);
				DrawLine(dc, GetBorderPen(Border.BottomColor, Border.BottomLineStyle), from, to);
			}
		}
		/// <summary>
		/// Builds a 1-unit pen. A missing or empty colour falls back to the skin foreground colour,
		/// and a missing style is treated as None when asking LinePatternProvider for the dash
		/// pattern. The float pattern is copied to doubles because DashStyle needs doubles.
		/// </summary>
		Pen GetBorderPen(SD.Color? borderColor, XlBorderLineStyle? borderStyle) {
			SD.Color color = GetNotEmptyColor(borderColor);
			Pen pen = new Pen(new SolidColorBrush(color.ToWpfColor()), 1);
			double[] dashes = ToDoubleArray(LinePatternProvider.GetPattern(GetNonNullBorderStyle(borderStyle)));
			pen.DashStyle = new DashStyle(dashes, 0.0);
			return pen;
		}
		XlBorderLineStyle GetNonNullBorderStyle(XlBorderLineStyle? borderStyle) {
			if (borderStyle != null)
				return borderStyle.Value;
			return XlBorderLineStyle.None;
		}
		SD.Color GetNotEmptyColor(SD.Color color) {
			if (DXColor.IsEmpty(color))
				return SkinForeColor;
			return color;
		}
		SD.Color GetNotEmptyColor(SD.Color? color) {
			if (color == null)
				return SkinForeColor;
			return GetNotEmptyColor(color.Value);
		}
		double[] ToDoubleArray(float[] p) {
			double[] result = new double[p.Length];
			p.CopyTo(result, 0);
			return result;
		}
		/// <summary>
		/// Moves both ends half a unit up and left. A 1-unit pen at whole coordinates then covers
		/// one pixel row or column at 96 DPI, instead of spreading over two.
		/// </summary>
		void PatchPoints(ref Point from, ref Point to) {
			double offset = 0.5;
			to = new Point(to.X - offset, to.Y - offset);
			from = new Point(from.X - offset, from.Y - offset);
		}
		void DrawLine(DrawingContext dc, Pen pen, Point from, Point to) {
			PatchPoints(ref from, ref to);
			dc.DrawLine(pen, from, to);
		}
		/// <summary>
		/// A null or default format shows the localized no-preview text in the skin foreground
		/// colour. Any other format shows the localized sample text in its font colour, which falls
		/// back to the skin colour when unset.
		/// </summary>
		void DrawText() {
			const string fontFamilyName = "Calibri";
			string text;
			// The nominal 11-point Calibri size is passed through
			// ConditionalFormattingPreview.CalculateFontSize before it is used.
			float fontSize = 11f;
			Color drawingColor;
			if (format == null || format.IsDefault) {
				text = SyvoRiaLocalizer.GetString(SyvoRiaStringId.CondFormatting_NoPreview);
				drawingColor = SkinForeColor.ToWpfColor();
			} else {
				text = SyvoRiaLocalizer.GetString(SyvoRiaStringId.CondFormatting_YrTxt);
				drawingColor = GetNotEmptyColor(Font.Color).ToWpfColor();
			}
			System.Windows.Media.FormattedText formattedText = new System.Windows.Media.FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(fontFamilyName), ConditionalFormattingPreview.CalculateFontSize(fontSize), new SolidColorBrush(drawingColor));
			SetFontOptions(formattedText);
			// The horizontal position uses only the rectangle's width, not its X, while the
			// vertical position adds Y. With a width of 100 and text 40 wide, the text starts at x
			// = 30.
			Point topLeft = new Point(drawingRectangle.Width / 2 - formattedText.Width / 2, drawingRectangle.Y + (drawingRectangle.Height / 2 - formattedText.Height / 2));
			drawingContext.DrawText(formattedText, topLeft);
			// An underline is attempted only when Underline is set and is not None. DrawUnderline
			// handles only Single and Double, so any other underline kind draws nothing.
			if (format != null && (format.Font.Underline != null && (format.Font.Underline != XlUnderlineType.None || !format.Font.Underline.HasValue)))
				DrawUnderline(drawingContext, topLeft, formattedText, drawingColor);
		}
		void SetFontOptions(System.Windows.Media.FormattedText text) {
			if (format == null)
				return;
			// Bold, italic and strikethrough are applied only when their nullable flags are set
			// and true. Unset or false flags keep the regular face.
			if (Font.Bold != null && Font.Bold != false)
				text.SetFontWeight(System.Windows.FontWeights.Bold);
			if (Font.Italic != null && Font.Italic != false)
				text.SetFontStyle(System.Windows.FontStyles.Italic);
			if (Font.StrikeThrough != null) {
				if (Font.StrikeThrough.Value)
					text.SetTextDecorations(TextDecorations.Strikethrough);
			}
		}
		void DrawUnderline(DrawingContext drawingContext, Point topLeft, System.Windows.Media.FormattedText textSize, Color drawingColor) {
			if (format.Font.Underline == XlUnderlineType.Single) {
				DrawUnderlineCore(drawingContext, topLeft, textSize, drawingColor, 2);
				return;
			}
			if (format.Font.Underline == XlUnderlineType.Double) {
				DrawUnderlineCore(drawingContext, topLeft, textSize, drawingColor, 0);
				DrawUnderlineCore(drawingContext, topLeft, textSize, drawingColor, 2);
			}
		}
		void DrawUnderlineCore(DrawingContext drawingContext, Point topLeft, System.Windows.Media.FormattedText textSize, Color drawingColor, int yOffset) {
			// The line runs the full formatted-text width at topLeft.Y + text height - yOffset,
			// and it gets the same half-unit shift as the borders.
			Point from = new Point(topLeft.X, topLeft.Y + textSize.Height - yOffset);
			Point to = new Point(topLeft.X + textSize.Width, topLeft.Y + textSize.Height - yOffset);
			PatchPoints(ref from, ref to);
			drawingContext.DrawLine(new Pen(new SolidColorBrush(drawingColor), 1.0), from, to);
		}
	}
}
