/* The worksheet view's scroll bar: a plain scroll bar that serves as the office scroll bar. */
using System.Windows;
using System.Windows.Media;
using DevExpress.Office.Internal;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class ScrollBar : System.Windows.Controls.Primitives.ScrollBar, IGarsatorOfficeScrollbar {
		int IOfficeScrollbar.ViewportSize {
			get { return (int)ViewportSize; }
			set { ViewportSize = value; }
		}
		GeneralTransform IGarsatorOfficeScrollbar.TransformToVisual(UIElement visual) {
			return TransformToVisual(visual);
		}
	}
}
