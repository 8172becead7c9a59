/*
 * A WPF user control edits a data-bar conditional formatting rule and draws a live preview of the
 * bar. When the data context changes, the drop-down editors and their grid columns are sized to
 * fit their item lists. OnRender finds the preview element, paints a bordered background and then
 * the bar itself. The bar is filled solid or with a gradient, placed by the chosen direction and
 * given an optional border. Every editor change handler invalidates the visual, so the preview is
 * redrawn from the current view-model values.
 */
using DevExpress.Office.Internal;
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Localization;
using DevExpress.SyvoRia.Model;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using DevExpress.Garsator.Spreadsheet.Internal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Color = System.Drawing.Color;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingDataBarControl : UserControl {
        /// <summary>
        /// The cast assumes the DataContext is a ConditionalFormattingRuleViewModelBase; sizing and
        /// every drawing step read the rule settings through this property.
        /// </summary>
        private ConditionalFormattingRuleViewModelBase ViewModel { get { return (ConditionalFormattingRuleViewModelBase)DataContext; } }
        public ConditionalFormattingDataBarControl() {
            InitializeComponent();
        }
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            SetEditorsWidth();
        }
        /// <summary>
        /// Each value editor copies the width of its type editor so each pair lines up. The grid
        /// columns use the Auto unit, so they size to their content.
        /// </summary>
        private void SetEditorsWidth() {
            // The low and high type editors are measured in a single call that takes both item
            // lists.
            WidthMeasurer.SetDesiredWidth(edtLowBoundValueType, edtHighBoundValueType, ViewModel.LowBoundValueTypeList, ViewModel.HighBoundValueTypeList);
            WidthMeasurer.SetDesiredWidth(edtFillType, ViewModel.DataBarFillTypeList);
            WidthMeasurer.SetDesiredWidth(edtBorderType, ViewModel.DataBarBorderTypeList);
            WidthMeasurer.SetDesiredWidth(edtBarDirection, ViewModel.DataBarDirectionList);
            edtLowBoundValue.Width = edtLowBoundValueType.Width;
            edtHighBoundValue.Width = edtHighBoundValueType.Width;
            lowBoundColumn.Width = new GridLength(edtLowBoundValueType.Width, GridUnitType.Auto);
            highBoundColumn.Width = new GridLength(edtHighBoundValueType.Width, GridUnitType.Auto);
            fillColumn.Width = new GridLength(edtFillType.Width, GridUnitType.Auto);
            borderColumn.Width = new GridLength(edtBorderType.Width, GridUnitType.Auto);
            barDirectionColumn.Width = new GridLength(edtBarDirection.Width, GridUnitType.Auto);
        }
        /// <summary>
        /// The preview is drawn on this control's own surface, so the preview element's bounds are
        /// first mapped into this control's coordinates. The offset of 3 insets the filled areas
        /// from the outer frame.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext) {
            base.OnRender(drawingContext);
            int offset = 3;
            Rect fillBounds = new Rect(GetPosition(preview), new System.Windows.Size(preview.ActualWidth, preview.ActualHeight));
            DrawBackground(drawingContext, offset, fillBounds);
            DrawPreviewContent(drawingContext, offset, fillBounds);
        }
        /// <summary>
        /// A one-unit frame is drawn in the system border color around the full bounds, then the
        /// area inside it is filled with the document's skin color. For example, bounds at (10,5)
        /// sized 100x30 give a fill from (13,8) to (107,32).
        /// </summary>
        private void DrawBackground(DrawingContext drawingContext, int offset, Rect fillBounds) {
            var backgroundColor = ToMediaColor(((InnerSpreadsheetDocumentServer)ViewModel.Control.InnerControl).DocumentModel.SkinBackColor);
            Point topLeft = fillBounds.TopLeft;
            Point bottomRight = fillBounds.BottomRight;
            Rect outerBorderRect;
            Rect background = fillBounds;
            topLeft = new Point(topLeft.X + offset, topLeft.Y + offset);
            bottomRight = new Point(bottomRight.X - offset, bottomRight.Y - offset);
            outerBorderRect = new Rect(topLeft, bottomRight);
            SolidColorBrush backgroundBrush = new SolidColorBrush(backgroundColor);
            drawingContext.DrawRectangle(null, new Pen(SystemColors.ActiveBorderBrush, 1), background);
            drawingContext.DrawRectangle(backgroundBrush, null, outerBorderRect);
        }
        /// <summary>
        /// The bar covers four-fifths of the preview width, minus the inset. For width 100 and
        /// offset 3, a left-anchored bar spans X+3 to X+77. A right-anchored bar spans X+23 to
        /// X+97. The Context direction follows the document culture's reading order.
        /// </summary>
        private void DrawPreviewContent(DrawingContext drawingContext, int offset, Rect fillBounds) {
            Point topLeft = fillBounds.TopLeft;
            Point bottomRight = fillBounds.BottomRight;
            double lineWidth = fillBounds.Width * 1 / 5;
            bool isRightToLeft = ViewModel.Control.Document.Options.Culture.TextInfo.IsRightToLeft;
            if ((ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.RightToLeft) || ((ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.Context) && (isRightToLeft))) {
                topLeft = new Point(topLeft.X + lineWidth + offset, topLeft.Y + offset);
                bottomRight = new Point(bottomRight.X - offset, bottomRight.Y - offset);
            }
            else {
                topLeft = new Point(topLeft.X + offset, topLeft.Y + offset);
                bottomRight = new Point(bottomRight.X - lineWidth - offset, bottomRight.Y - offset);
            }
            Rect fillRect = new Rect(topLeft, bottomRight);
            if (ViewModel.GradientFill) {
                drawingContext.DrawRectangle(GetGradientBrush(isRightToLeft), null, fillRect);
            }
            else {
                drawingContext.DrawRectangle(GetSolidBrush(ViewModel.FillColor), null, fillRect);
            }
            // The border pen strokes the same rectangle as the fill, so it outlines the bar
            // exactly.
            if (ViewModel.HaveBorder) {
            drawingContext.DrawRectangle(null, new Pen(GetSolidBrush(ViewModel.BorderColor), 1), fillRect);
            }
        }
        /// <summary>
        /// The opaque end of the gradient sits at the edge the bar grows from, and the other end
        /// fades to fully transparent black.
        /// </summary>
        private LinearGradientBrush GetGradientBrush(bool isRightToLeft) {
            System.Windows.Media.Color transparentMediaColor = System.Windows.Media.Color.FromArgb(0, 0, 0, 0);
            bool isRightAlignment = (ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.RightToLeft)
            || ((ViewModel.DataBarDirection == ConditionalFormattingDataBarDirection.Context) && (isRightToLeft));
            return (isRightAlignment)
                ? GetGradientBrushCore(transparentMediaColor, ToMediaColor(ViewModel.FillColor), isRightAlignment)
                : GetGradientBrushCore(ToMediaColor(ViewModel.FillColor), transparentMediaColor, isRightAlignment);
        }
        /// <summary>
        /// The stops run horizontally across the bar's bounding box. For right alignment they are
        /// transparent at 0 and fill at 0.75 and 1. Otherwise they are fill at 0 and 0.25 and
        /// transparent at 1. Either way, a quarter of the bar at its anchored edge stays solid.
        /// </summary>
        private LinearGradientBrush GetGradientBrushCore(System.Windows.Media.Color first, System.Windows.Media.Color second, bool isRightAlignment) {
            LinearGradientBrush gbrush = new LinearGradientBrush();
            gbrush.StartPoint = new Point(0, 0.5);
            gbrush.EndPoint = new Point(1, 0.5);
            gbrush.GradientStops.Add(CreateGradientStop(first, 0));
            if (isRightAlignment) {
                gbrush.GradientStops.Add(CreateGradientStop(second, 0.75));
            }
            else {
                gbrush.GradientStops.Add(CreateGradientStop(first, 0.25));
            }
            gbrush.GradientStops.Add(CreateGradientStop(second, 1));
            return gbrush;
        }
        private GradientStop CreateGradientStop(System.Windows.Media.Color pointColor, double offset) {
            return new GradientStop() { Color = pointColor, Offset = offset };
        }
        private SolidColorBrush GetSolidBrush(Color color) {
            return new SolidColorBrush(ToMediaColor(color));
        }
        /// <summary>
        /// The element must be a visual descendant of this control for TransformToAncestor to
        /// succeed. The result is the element's top-left corner in this control's coordinates.
        /// </summary>
        private Point GetPosition(System.Windows.Media.Visual element) {
            System.Windows.Media.GeneralTransform transform = element.TransformToAncestor(this);
            return transform.Transform(new Point(0, 0));
        }
        /// <summary>
        /// A null color gives the default Color, which is empty, so both null and Color.Empty map
        /// to opaque black.
        /// </summary>
        private System.Windows.Media.Color ToMediaColor(Color? color) {
            if (color.GetValueOrDefault().IsEmpty) {
                return System.Windows.Media.Color.FromArgb(Color.Black.A, Color.Black.R, Color.Black.G, Color.Black.B);
            }
            else
                return System.Windows.Media.Color.FromArgb(color.Value.A, color.Value.R, color.Value.G, color.Value.B);
        }
        /// <summary>
        /// The fill, border and direction handlers all only call InvalidateVisual, which makes WPF
        /// call OnRender again with the edited values.
        /// </summary>
        private void OnFillTypeEditValueChanged(object sender, EditValueChangedEventArgs e) {
            this.InvalidateVisual();
        }
        private void OnFillColorEditValueChanged(object sender, EditValueChangedEventArgs e) {
            this.InvalidateVisual();
        }
        private void OnBorderTypeEditValueChanged(object sender, EditValueChangedEventArgs e) {
            this.InvalidateVisual();
        }
        private void OnBorderColorEditValueChanged(object sender, EditValueChangedEventArgs e) {
            this.InvalidateVisual();
        }
        private void OnDataBarDirectionEditValueChanged(object sender, EditValueChangedEventArgs e) {
            this.InvalidateVisual();
        }
        /// <summary>
        /// The enclosing dialog is hidden before the view model opens the negative value and axis
        /// form.
        /// </summary>
        private void OnBtnNegativeValueAndAxisClick(object sender, RoutedEventArgs e) {
            GetDialog(this.Parent).Hide();
            ViewModel.ShowConditionalFormattingDataBarNegativeValueAndAxisForm();
        }
        /// <summary>
        /// The search checks the given element first, then recurses through its visual parents
        /// until it reaches a ModelessDXDialog.
        /// </summary>
        public ModelessDXDialog GetDialog(System.Windows.DependencyObject control) {
            ModelessDXDialog dialog = control as ModelessDXDialog;
            if (dialog != null)
                return dialog;
            return GetDialog(System.Windows.Media.VisualTreeHelper.GetParent(control));
        }
    }
}
