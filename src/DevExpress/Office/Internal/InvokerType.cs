/*
 * Invoker kinds, with fixed values 0 to 2.
 */
using System.Windows.Threading;
namespace DevExpress.Office.Internal {
	public enum InvokerType {
		MouseMove = 0,
		Refresh = 1,
		Any = 2
	}
}
