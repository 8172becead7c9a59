/*
 * Painting helpers of the worksheet background: the start and end points of a linear gradient
 * that runs across a rectangle at an angle (degrees clockwise from left to right), through its
 * center, so that the first and last colors touch opposite corners or sides.
 */
using System;
using System.Windows;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class WorksheetBackgroundControl {
		public static Point[] CalculateLinearBrushPoints(System.Drawing.Rectangle bounds, double degree) {
			double radians = degree * Math.PI / 180;
			double cos = Math.Cos(radians);
			double sin = Math.Sin(radians);
			double halfLength = (Math.Abs(bounds.Width * cos) + Math.Abs(bounds.Height * sin)) / 2;
			Point center = new Point(bounds.X + bounds.Width / 2.0, bounds.Y + bounds.Height / 2.0);
			return new Point[] {
				new Point(center.X - halfLength * cos, center.Y - halfLength * sin),
				new Point(center.X + halfLength * cos, center.Y + halfLength * sin)
			};
		}
	}
}
