/*
 * Queues delegates onto the UI thread by passing them to the wrapped control's BeginInvoke. The
 * control is required and fixed at construction.
 */
using System;
using DevExpress.Office.Services.Implementation;
using DevExpress.Utils;
using DevExpress.Garsator.Spreadsheet;
namespace DevExpress.SyvoRia.Internal {
	class ControlThreadSyncService : IThreadSyncService {
		readonly SpreadsheetControl control;
		public ControlThreadSyncService(SpreadsheetControl control) {
			Guard.ArgumentNotNull(control, "control");
			this.control = control;
		}
		public void EnqueueInvokeInUIThread(System.Action action) {
			control.BeginInvoke(action);
		}
	}
}
