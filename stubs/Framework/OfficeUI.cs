/* Stand-in for the framework's office bar items (DevExpress.Garsator.Office.UI). */
using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.Office.UI {
	public class BarButtonColorEditItem : BarButtonItem {
	}
}
