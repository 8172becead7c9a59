/*
 * WPF scrollbar contract for office controls. ViewportSize is redeclared as a settable double that
 * hides the base member.
 */
using System.Windows;
using System.Windows.Threading;
namespace DevExpress.Office.Internal {
	#region IGarsatorOfficeScrollbar
	public interface IGarsatorOfficeScrollbar : IOfficeScrollbar {
		Visibility Visibility { get; set; }
		new double ViewportSize { get; set; }
		Dispatcher Dispatcher { get; }
		System.Windows.Media.GeneralTransform TransformToVisual(UIElement visual);
	}
	#endregion
}
