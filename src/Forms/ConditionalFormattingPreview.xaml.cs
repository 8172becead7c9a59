/*
 * Renders a live sample of a conditional-formatting rule's format inside a WPF user control. Each
 * render caches the view model's control and format, computes fillBounds as an inset rectangle
 * over the child element named preview, and then paints in a fixed order: fill, the four border
 * sides, and finally centered sample text with font effects. The painting helpers read the cached
 * fields, so they are only meaningful during OnRender after those fields are set. RefreshPreview
 * only invalidates the visual, so callers trigger a fresh OnRender after changing the format.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Localization;
using DevExpress.Office.Model;
using DevExpress.Office.Utils;
using DevExpress.Office.DrawingML;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Internal;
using DevExpress.Utils;
using DevExpress.Office;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingPreview : UserControl {
        ISpreadsheetControl control;
        /// <summary>
        /// Snapshot of ViewModel.Format taken at each render; null or IsDefault makes the fill and
        /// border steps do nothing and switches the text to the plain preview string.
        /// </summary>
        MergedDifferentialFormat format;
        /// <summary>
        /// Rectangle in this control's coordinates that fill, borders and text are laid out in; it
        /// is recomputed on every render.
        /// </summary>
        Rect fillBounds;

        public ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
        /// <summary>
        /// Casts the view model's inner control to InnerSpreadsheetDocumentServer to reach the
        /// document model, which supplies the skin colour and DPI values.
        /// </summary>
        DocumentModel DocumentModel { get { return ((InnerSpreadsheetDocumentServer)ViewModel.Control.InnerControl).DocumentModel; } }
        public System.Drawing.Color SkinForeColor { get { return DocumentModel.SkinForeColor; } }
        public MergedFillInfo Fill { get { return ViewModel.Format.Fill; } }
        public MergedBorderInfo Border { get { return ViewModel.Format.Border; } }
        public MergedFontInfo Font { get { return ViewModel.Format.Font; } }
        /// <summary>
        /// Inset between the preview element's edges and the painted rectangle, applied once to the
        /// origin and twice to each dimension.
        /// </summary>
        int offset = 5;

        public ConditionalFormattingPreview() {
            InitializeComponent();
        }
        public void RefreshPreview() {
            this.InvalidateVisual();
        }
        protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
            base.OnRender(drawingContext);
            control = ViewModel.Control;
            format = ViewModel.Format;
            // For example, a 200 by 50 preview gives a 190 by 40 rectangle whose corner is the
            // preview's point (5, 5) mapped into this control.
            fillBounds = new Rect(GetPosition(preview), new Size(preview.ActualWidth - offset * 2, preview.ActualHeight - offset * 2));
            DrawFill(drawingContext);
            DrawBorder(drawingContext);
            DrawText(drawingContext);
        }
        void DrawFill(DrawingContext drawingContext) {
            if (format != null && !format.IsDefault)
                FillPreviewPainter.DrawFill(DocumentModel, drawingContext, format.Fill, fillBounds);
        }
        /// <summary>
        /// Maps the inset corner from the element's own coordinates into this control's, so drawing
        /// lines up with the element wherever the layout places it.
        /// </summary>
        Point GetPosition(Visual element) {
            GeneralTransform transform = element.TransformToAncestor(this);
            return transform.Transform(new Point(offset, offset));
        }
        /// <summary>
        /// Each side is drawn only when its line style is non-null, so a rule can show any subset
        /// of the four sides.
        /// </summary>
        void DrawBorder(DrawingContext drawingContext) {
            if (format == null || format.IsDefault) return;
            DrawLeftBorder(drawingContext);
            DrawRightBorder(drawingContext);
            DrawTopBorder(drawingContext);
            DrawBottomBorder(drawingContext);
        }
        void DrawLeftBorder(DrawingContext dc) {
            Point from, to;
            if (Border.LeftLineStyle != null) {
                from = new Point(fillBounds.X, fillBounds.Y);
                to = new Point(fillBounds.BottomLeft.X, fillBounds.BottomLeft.Y);
                DrawLine(dc, GetBorderPen(Border.LeftColor, Border.LeftLineStyle), from, to);
            }
        }
        void DrawRightBorder(DrawingContext dc) {
            Point from, to;
            if (Border.RightLineStyle != null) {
                from = new Point(fillBounds.TopRight.X, fillBounds.TopRight.Y);
                to = new Point(fillBounds.BottomRight.X, fillBounds.BottomRight.Y);
                DrawLine(dc, GetBorderPen(Border.RightColor, Border.RightLineStyle), from, to);
            }
        }
        void DrawTopBorder(DrawingContext dc) {
            Point from, to;
            if (Border.TopLineStyle != null) {
                from = new Point(fillBounds.X, fillBounds.Y);
                to = new Point(fillBounds.TopRight.X, fillBounds.TopRight.Y);
                DrawLine(dc, GetBorderPen(Border.TopColor, Border.TopLineStyle), from, to);
            }
        }
        void DrawBottomBorder(DrawingContext dc) {
            Point from, to;
            if (Border.BottomLineStyle != null) {
                from = new Point(fillBounds.BottomLeft.X, fillBounds.BottomLeft.Y);
                to = new Point(fillBounds.BottomRight.X, fillBounds.BottomRight.Y);
                DrawLine(dc, GetBorderPen(Border.BottomColor, Border.BottomLineStyle), from, to);
            }
        }

        /// <summary>
        /// Builds a one-unit solid pen. A missing style falls back to None, and a missing or empty
        /// colour falls back to the skin foreground colour. The dash pattern for the style comes
        /// from LinePatternProvider.
        /// </summary>
        Pen GetBorderPen(System.Drawing.Color? borderColor, XlBorderLineStyle? borderStyle) {
            XlBorderLineStyle bStyle = GetNonNullBorderStyle(borderStyle);
            System.Drawing.Color bColor = GetNotEmptyColor(borderColor);
            Pen result = new Pen(new SolidColorBrush(bColor.ToWpfColor()), 1);
            // The provider returns floats, but a WPF DashStyle needs doubles, hence the
            // element-by-element copy.
            double[] pattern = ToDoubleArray(LinePatternProvider.GetPattern(bStyle));
            result.DashStyle = new DashStyle(pattern, 0);
            return result;
        }
        XlBorderLineStyle GetNonNullBorderStyle(XlBorderLineStyle? borderStyle) { return borderStyle.HasValue ? borderStyle.Value : XlBorderLineStyle.None; }
        System.Drawing.Color GetNotEmptyColor(System.Drawing.Color color) { return DXColor.IsEmpty(color) ?  SkinForeColor : color;}
        /// <summary>
        /// Both a null colour and an empty colour end up as SkinForeColor, so the preview never
        /// paints with an empty colour.
        /// </summary>
        System.Drawing.Color GetNotEmptyColor(System.Drawing.Color? color) { return color.HasValue ? GetNotEmptyColor(color.Value) : SkinForeColor; }
        double[] ToDoubleArray(float[] p) {
            double[] result = new double[p.Length];
            p.CopyTo(result, 0);
            return result;
        }
        /// <summary>
        /// Shifts both endpoints by half a unit up and left; a one-unit pen centred on whole
        /// coordinates would otherwise straddle two pixel rows and look blurred.
        /// </summary>
        void PatchPoints(ref Point from,ref Point to) {
            double O=0.5;
            to = new Point(to.X - O, to.Y - O); 
            from = new Point(from.X - O, from.Y - O);
        }

        void DrawLine(DrawingContext dc, Pen pen, Point from, Point to) {
            PatchPoints(ref from, ref to);
            dc.DrawLine(pen, from, to);
        }
        void DrawText(DrawingContext drawingContext) {
            string fontName = "Calibri";
            string drawingText;
            float fontHeight = 11;
            System.Windows.Media.Color drawingColor;
            // An unset or default format shows the generic preview string in the skin colour.
            // Otherwise the conditional-format string is shown in the rule's font colour, falling
            // back to the skin colour.
            if (format == null || format.IsDefault) {
                drawingText = SyvoRiaLocalizer.GetString(SyvoRiaStringId.FormattingPreviewText);
                drawingColor= SkinForeColor.ToWpfColor();
            } else {
                drawingText = SyvoRiaLocalizer.GetString(SyvoRiaStringId.CondFormattingPreviewText);
                drawingColor= GetNotEmptyColor(Font.Color).ToWpfColor();
            }
            FormattedText text = new FormattedText(drawingText, System.Globalization.CultureInfo.CurrentCulture, System.Windows.FlowDirection.LeftToRight, new Typeface(fontName), CalculateFontSize(fontHeight), new SolidColorBrush(drawingColor));
            SetFontOptions(text);
            // Centres the text in fillBounds: with X 5, width 190 and text width 60, the left edge
            // is 5 + 95 - 30 = 70, and the vertical position is worked out the same way.
            Point topLeft = new Point(fillBounds.X + fillBounds.Width / 2 - text.Width / 2, fillBounds.Y + fillBounds.Height / 2 - text.Height / 2);
            drawingContext.DrawText(text, topLeft);
            // Underline is drawn as separate lines after the text, and only for a non-null format
            // whose underline is set and not None.
            if (format != null) {
                if (format.Font.Underline != null && format.Font.Underline != XlUnderlineType.None)
                    DrawUnderline(drawingContext, topLeft, text, drawingColor);
            }    
        }
        /// <summary>
        /// Applies the font effects whenever a format exists, including a default one; each flag
        /// takes effect only when it is set and true.
        /// </summary>
        void SetFontOptions(FormattedText text) {
            if (format == null)return;
            if (Font.Bold != null &&  Font.Bold.Value)
                text.SetFontWeight(FontWeights.Bold);
            if(Font.Italic!=null && Font.Italic.Value)
                text.SetFontStyle(FontStyles.Italic);
            if(Font.StrikeThrough!=null && Font.StrikeThrough.Value)
                text.SetTextDecorations(System.Windows.TextDecorations.Strikethrough);

        }
        /// <summary>
        /// Converts points to document units, then to pixels at the model's vertical DPI, and
        /// rescales by 96 over the model's DPI to give the WPF font size.
        /// </summary>
        public static double CalculateFontSize(float sizeInPoints) { return (Units.DocumentsToPixelsF(Units.PointsToDocumentsF(sizeInPoints), DocumentModel.DpiY) * 96 / DocumentModel.Dpi); }
        void DrawUnderline(DrawingContext drawingContext, Point topLeft, FormattedText textSize, System.Windows.Media.Color drawingColor) {
            if (format.Font.Underline.Value == XlUnderlineType.Single) {
                DrawUnderlineCore(drawingContext, topLeft, textSize, drawingColor, 2);
            } else if (format.Font.Underline.Value == XlUnderlineType.Double) {
                DrawUnderlineCore(drawingContext, topLeft, textSize, drawingColor, 0);
                DrawUnderlineCore(drawingContext, topLeft, textSize, drawingColor, 2);
            }
        }
        /// <summary>
        /// Spans the full measured text width at yOffset units above the text's bottom, using the
        /// same half-unit shift as the border lines.
        /// </summary>
        void DrawUnderlineCore(DrawingContext drawingContext, Point topLeft, FormattedText textSize, System.Windows.Media.Color drawingColor, int yOffset) {
            Point from = new Point(topLeft.X, topLeft.Y + textSize.Height - yOffset);
            Point to = new Point(topLeft.X + textSize.Width, topLeft.Y + textSize.Height - yOffset);
            PatchPoints(ref from, ref to);
            drawingContext.DrawLine(new Pen(new SolidColorBrush(drawingColor),1), from, to);
        }
    }
}
#pragma warning restore 1591
