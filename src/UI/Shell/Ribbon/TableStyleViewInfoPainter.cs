/*
 * Draws the preview of a table or pivot style in a gallery item: the view info's sample table as a
 * grid of cells filled with their back colors and ruled with the style's border color.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.UI.Shell.Ribbon {
	public class TableStyleViewInfoPainter {
		readonly DrawingContext dc;
		public TableStyleViewInfoPainter(DrawingContext dc) {
			this.dc = dc;
		}
		public ITableStyleViewInfo Info { get; set; }
		public void Draw(Rect bounds) {
			if (Info == null || Info.RowCount <= 0 || Info.ColumnCount <= 0 || bounds.IsEmpty)
				return;
			double cellWidth = bounds.Width / Info.ColumnCount;
			double cellHeight = bounds.Height / Info.RowCount;
			Pen pen = new Pen(new SolidColorBrush(Info.BorderColor.ToWpfColor()), 1);
			pen.Freeze();
			for (int row = 0; row < Info.RowCount; row++)
				for (int column = 0; column < Info.ColumnCount; column++) {
					SolidColorBrush brush = new SolidColorBrush(Info.GetBackColor(row, column).ToWpfColor());
					brush.Freeze();
					dc.DrawRectangle(brush, null, new Rect(bounds.X + column * cellWidth, bounds.Y + row * cellHeight, cellWidth, cellHeight));
				}
			for (int row = 0; row <= Info.RowCount; row++)
				dc.DrawLine(pen, new Point(bounds.Left, bounds.Y + row * cellHeight), new Point(bounds.Right, bounds.Y + row * cellHeight));
			dc.DrawRectangle(null, pen, bounds);
		}
	}
}
