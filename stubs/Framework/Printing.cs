/* Stand-in for the framework's print preview (DevExpress.Garsator.Printing): a modal window that
 * presents the printable source. */
using System.Windows;

namespace DevExpress.Garsator.Printing {
	public static class PrintHelper {
		public static void ShowPrintPreviewDialog(Window owner, object source) {
			Window preview = new Window { Owner = owner, Title = "Print Preview", Content = source, WindowStartupLocation = WindowStartupLocation.CenterOwner };
			preview.ShowDialog();
		}
		public static void ShowRibbonPrintPreviewDialog(Window owner, object source) {
			ShowPrintPreviewDialog(owner, source);
		}
	}
}
