/* The example's main window: a formula bar bound to one spreadsheet control with the ribbon. */
using System.Windows;

namespace SpreadsheetExample {
	public partial class MainWindow : Window {
		public MainWindow() {
			InitializeComponent();
		}
	}
}
