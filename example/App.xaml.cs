/* The example application. */
using System.Windows;

namespace SpreadsheetExample {
	public partial class App : Application {
	}
}
