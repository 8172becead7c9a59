/*
 * Lets the user pick a two-color gradient from four preset variants and previews the current
 * settings. A variant button copies that variant's convergence, type, degree and single-color flag
 * into the view model and invalidates the control. OnRender then redraws the four thumbnails and
 * the large preview through FillPreviewPainter with the view model's two colors. A GradientIndex
 * change resets the settings to the first variant, and index or color changes trigger a redraw.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System;
using DevExpress.Garsator.Spreadsheet.Internal;
using System.Windows.Media.Imaging;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using System.ComponentModel;
using DevExpress.SyvoRia.Services.Implementation;
using DevExpress.SyvoRia.Services;
using DevExpress.Export.Xl;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FillEffectsFormatCellsControl : UserControl {
		FillEffectsFormatCellsViewModel viewModel;
		public FillEffectsFormatCellsControl(FillEffectsFormatCellsViewModel viewModel) {
			// The data context and field are set before InitializeComponent and SubscribeEvents,
			// so the XAML elements are built with the view model already in place and the
			// subscriptions have a non-null target.
			this.DataContext = viewModel;
			this.viewModel = viewModel;
			InitializeComponent();
			SubscribeEvents();
		}
		void SubscribeEvents() {
			viewModel.PropertyChanged += OnPropertyChanged;
			this.btnFirstGradientVariant.Click += OnBtnFirstGradientVariantClick;
			this.btnSecondGradientVariant.Click += OnBtnSecondGradientVariantClick;
			this.btnThirdGradientVariant.Click += OnBtnThirdGradientVariantClick;
			this.btnFourthGradientVariant.Click += OnBtnFourthGradientVariantClick;
		}
		private void ApplyGradientVariant(GradientVariantInfo gradientVariant) {
			viewModel.Convergence = gradientVariant.Convergence;
			viewModel.GradientType = gradientVariant.GradientType;
			viewModel.Degree = gradientVariant.Degree;
			viewModel.IsSingleColorBothEnds = gradientVariant.IsSingleColorBothEnds;
			this.InvalidateVisual();
		}
		/// <summary>
		/// Thumbnails are regenerated on every render, so a single InvalidateVisual refreshes all
		/// four variants as well as the preview drawn on this control's own surface.
		/// </summary>
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			imgFirstGradientVariant.Source = GetGradientVariantImage(viewModel.FirstGradientVariant);
			imgSecondGradientVariant.Source = GetGradientVariantImage(viewModel.SecondGradientVariant);
			imgThirdGradientVariant.Source = GetGradientVariantImage(viewModel.ThirdGradientVariant);
			imgFourthGradientVariant.Source = GetGradientVariantImage(viewModel.FourthGradientVariant);
			DrawGradientPreview(drawingContext);
		}
		/// <summary>
		/// Renders a variant into an off-screen 96 DPI bitmap sized from the first thumbnail for
		/// every variant; the int casts truncate, so a width of 40.7 gives a 40-pixel bitmap.
		/// </summary>
		ImageSource GetGradientVariantImage(GradientVariantInfo info) {
			DrawingVisual visual = new DrawingVisual();
			using (DrawingContext drawingContext = visual.RenderOpen())
				FillPreviewPainter.DrawGradientFill(drawingContext, info, new Rect(0, 0, imgFirstGradientVariant.Width, imgFirstGradientVariant.Height), viewModel.FirstColor, viewModel.SecondColor);
			RenderTargetBitmap bitmap = new RenderTargetBitmap((int)imgFirstGradientVariant.Width, (int)imgFirstGradientVariant.Height, 96, 96, PixelFormats.Pbgra32);
			bitmap.Render(visual);
			return bitmap;
		}
		void DrawGradientPreview(DrawingContext drawingContext) {
			// The preview element's position relative to this control places the gradient over
			// that element, although it is drawn on the control's drawing context.
			Rect bounds = new Rect(FormatCellsFillControl.GetPosition(preview, this), new Size(preview.ActualWidth, preview.ActualHeight));
			// GradientType and Degree are read with .Value, so both must be set before a render or
			// Nullable throws.
			GradientVariantInfo info = new GradientVariantInfo(viewModel.Convergence, viewModel.GradientType.Value, viewModel.Degree.Value, viewModel.IsSingleColorBothEnds);
			FillPreviewPainter.DrawGradientFill(drawingContext, info, bounds, viewModel.FirstColor, viewModel.SecondColor);
		}
		void OnPropertyChanged(Object sender, PropertyChangedEventArgs e) {
			// A new gradient index resets all four settings to the view model's first variant.
			if (e.PropertyName == "GradientIndex") {
				viewModel.Convergence = viewModel.FirstGradientVariant.Convergence;
				viewModel.GradientType = viewModel.FirstGradientVariant.GradientType;
				viewModel.Degree = viewModel.FirstGradientVariant.Degree;
				viewModel.IsSingleColorBothEnds = viewModel.FirstGradientVariant.IsSingleColorBothEnds;
			}
			// Only the index and the two colors force a redraw here; the buttons invalidate the
			// control themselves.
			if (e.PropertyName == "GradientIndex" || e.PropertyName == "FirstColor" || e.PropertyName == "SecondColor")
				this.InvalidateVisual();
		}
		void OnBtnFirstGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.FirstGradientVariant);
		}
		void OnBtnSecondGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.SecondGradientVariant);
		}
		void OnBtnThirdGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.ThirdGradientVariant);
		}
		void OnBtnFourthGradientVariantClick(object sender, RoutedEventArgs e) {
			ApplyGradientVariant(viewModel.FourthGradientVariant);
		}
	}
}
