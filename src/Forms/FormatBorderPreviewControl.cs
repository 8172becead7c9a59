/*
 * Previews the borders of the format-cells view model it shows: each side that has a border is
 * drawn with the chosen line style and color (black when none is chosen). DrawBorder draws one
 * border line; a double line is two thin lines shifted half a part width (rounded down) to either side.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	/// <summary>
	/// Positions inside a page are in units of scale 1 with the page's top left corner as origin;
	/// DrawWorksheet maps them to the control with one transform, and HitTest and GetCellBounds do
	/// the same mapping by hand.
	/// </summary>
	public class FormatBorderPreviewControl : FrameworkElement {
		/// <summary>
		/// DrawBorder reads this as partWidth / 2 in integer division: 3 / 2 is 1, so the two lines
		/// of a double border lie 1 unit to either side of the edge, 2 apart.
		/// </summary>
		const int DoubleLinePartWidth = 3;
		public FormatBorderPreviewControl() {
			DataContextChanged += OnDataContextChanged;
		}
		/// <summary>
		/// The old view model is unhooked before the new one is hooked, so only the current one
		/// causes redraws. A data context without change notification is drawn once and not
		/// watched.
		/// </summary>
		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			INotifyPropertyChanged oldViewModel = e.OldValue as INotifyPropertyChanged;
			if (oldViewModel != null)
				oldViewModel.PropertyChanged -= OnViewModelPropertyChanged;
			INotifyPropertyChanged newViewModel = e.NewValue as INotifyPropertyChanged;
			if (newViewModel != null)
				newViewModel.PropertyChanged += OnViewModelPropertyChanged;
			InvalidateVisual();
		}
		/// <summary>
		/// Any property, whichever it is, redraws the whole preview, because OnRender reads
		/// everything it needs afresh.
		/// </summary>
		void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e) {
			InvalidateVisual();
		}
		protected override void OnRender(DrawingContext drawingContext) {
			base.OnRender(drawingContext);
			FormatCellsViewModel viewModel = DataContext as FormatCellsViewModel;
			if (viewModel == null)
				return;
			Color color = viewModel.LineColor.IsEmpty ? Colors.Black : viewModel.LineColor.ToWpfColor();
			// One pen serves all four sides.
			FormatBorderInfo borderInfo = FormatBorderControl.CreateBorderInfo(viewModel.LineStyle, color);
			// The lines run along the element's own edges, so each wide pen is centred on an edge
			// and half its width lies beyond it.
			Rect bounds = new Rect(RenderSize);
			if (viewModel.TopBorder)
				DrawBorder(drawingContext, borderInfo, bounds.TopLeft, bounds.TopRight, DoubleLinePartWidth);
			if (viewModel.BottomBorder)
				DrawBorder(drawingContext, borderInfo, bounds.BottomLeft, bounds.BottomRight, DoubleLinePartWidth);
			if (viewModel.LeftBorder)
				DrawBorder(drawingContext, borderInfo, bounds.TopLeft, bounds.BottomLeft, DoubleLinePartWidth);
			if (viewModel.RightBorder)
				DrawBorder(drawingContext, borderInfo, bounds.TopRight, bounds.BottomRight, DoubleLinePartWidth);
		}
		public static void DrawBorder(DrawingContext drawingContext, FormatBorderInfo borderInfo, Point from, Point to, int partWidth) {
			if (borderInfo.LineStyle != XlBorderLineStyle.Double) {
				drawingContext.DrawLine(borderInfo.Pen, from, to);
				return;
			}
			Vector direction = to - from;
			direction.Normalize();
			// This turns the unit direction a quarter turn. For the top edge from (0,0) to (w,0)
			// the direction is (1,0) and the offset is (0,1), so the lines run at y = 1 and y =
			// -1.
			Vector offset = new Vector(-direction.Y, direction.X) * (partWidth / 2);
			drawingContext.DrawLine(borderInfo.Pen, from + offset, to + offset);
			drawingContext.DrawLine(borderInfo.Pen, from - offset, to - offset);
		}
	}
	/// <summary>
	/// Carries the line style beside the pen, because DrawBorder must tell a double line apart and
	/// the pen alone does not say so.
	/// </summary>
	public class FormatBorderInfo {
		public FormatBorderInfo(Pen pen, XlBorderLineStyle lineStyle) {
			Pen = pen;
			LineStyle = lineStyle;
		}
		public Pen Pen { get; private set; }
		public XlBorderLineStyle LineStyle { get; private set; }
	}
}
