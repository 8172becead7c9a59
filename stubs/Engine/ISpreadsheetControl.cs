/* Stand-in for the engine's view of the control that hosts it, and of the document component. */
using System;
using System.Globalization;
using DevExpress.SyvoRia.Internal;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		InnerSpreadsheetControl InnerControl { get; }
		DevExpress.Spreadsheet.ISpreadsheetComponent Document { get; }
		object GetService(Type serviceType);
		void Redraw();
	}
	public partial class DocumentOptions {
		public DocumentOptions() {
			Culture = CultureInfo.CurrentCulture;
		}
		public CultureInfo Culture { get; set; }
	}
}
namespace DevExpress.Spreadsheet {
	public interface ISpreadsheetComponent {
		DevExpress.SyvoRia.DocumentOptions Options { get; }
	}
}
namespace DevExpress.Office.Services.Implementation {
	public interface IThreadSyncService {
		void EnqueueInvokeInUIThread(Action action);
	}
}
namespace DevExpress.Utils {
	public static class Guard {
		public static void ArgumentNotNull(object value, string name) {
			if (value == null)
				throw new ArgumentNullException(name);
		}
	}
}
