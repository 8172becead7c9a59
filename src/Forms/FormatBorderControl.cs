/*
 * The sides of the border being set, with their preview; and how a line style is drawn: its pen
 * width and its dash pattern as a WPF dash array.
 */
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatBorderControl : UserControl {
		public FormatBorderControl() {
			InitializeComponent();
		}
		public static double GetThickness(XlBorderLineStyle lineStyle) {
			switch (lineStyle) {
				case XlBorderLineStyle.None:
					return 0;
				case XlBorderLineStyle.Medium:
				case XlBorderLineStyle.MediumDashed:
				case XlBorderLineStyle.MediumDashDot:
				case XlBorderLineStyle.MediumDashDotDot:
				case XlBorderLineStyle.SlantDashDot:
					return 2;
				case XlBorderLineStyle.Thick:
					return 3;
			}
			return 1;
		}
		public static double[] ToDoubleArray(float[] values) {
			double[] result = new double[values.Length];
			values.CopyTo(result, 0);
			return result;
		}
		internal static FormatBorderInfo CreateBorderInfo(XlBorderLineStyle lineStyle, Color color) {
			Pen pen = new Pen(new SolidColorBrush(color), GetThickness(lineStyle));
			pen.DashStyle = new DashStyle(ToDoubleArray(LinePatternProvider.GetPattern(lineStyle)), 0.0);
			return new FormatBorderInfo(pen, lineStyle);
		}
	}
}
