/* Stand-in for the framework's print preview (DevExpress.Garsator.Printing): a modal window that
 * presents the printable source. */
using System.Windows;

namespace DevExpress.Garsator.Printing {
	public static class PrintHelper {
		public static void ShowPrintPreviewDialog(Window owner, object source) {
			ShowPreview(owner, source, "Print Preview");
		}
		public static void ShowRibbonPrintPreviewDialog(Window owner, object source) {
			ShowPreview(owner, source, "Print Preview");
		}
		static void ShowPreview(Window owner, object source, string title) {
			Window preview = new Window { Owner = owner, Title = title, Content = source, WindowStartupLocation = WindowStartupLocation.CenterOwner };
			preview.ShowDialog();
		}
	}
}
