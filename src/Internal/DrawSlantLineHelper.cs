/*
 * Returns a 45-degree skew for a horizontal or vertical segment, centred on that segment, and an
 * identity skew for any other segment.
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Utils;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia.Model;
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public static class DrawSlantLineHelper {
        public static SkewTransform GetTransform(Point start, Point end) {
            SkewTransform result = new SkewTransform();
            if (start.Y == end.Y) {
                // With CenterY on the line, points on it stay in place, and a point one unit below
                // it shifts one unit left.
                result.AngleX = -45;
                result.CenterY = start.Y;
            }
            else if (start.X == end.X) {
                result.AngleY = -45;
                result.CenterX = start.X;
            }
            return result;
        }
    }
}
