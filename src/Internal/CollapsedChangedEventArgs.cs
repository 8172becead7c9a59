/*
 * Event data carrying one collapsed flag, set at construction and read-only afterwards, plus its
 * matching handler delegate.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
	public delegate void CollapsedChangedEventHandler(object sender, CollapsedChangedEventArgs e);
	public class CollapsedChangedEventArgs : System.EventArgs {
		readonly bool isCollapsed;
		public CollapsedChangedEventArgs(bool isCollapsed) {
			this.isCollapsed = isCollapsed;
		}
		public bool IsCollapsed { get { return isCollapsed; } }
	}
}
