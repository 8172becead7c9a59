/*
 * Opens print preview dialogs for a spreadsheet control. Both public methods go through
 * ShowPrintPreviewCore, which chooses the plain or the ribbon preview. It passes the inner control
 * as the source and the control's parent window as the owner.
 */
using DevExpress.Garsator.Printing;
using System.Windows;
using DevExpress.XtraPrinting;
using DevExpress.SyvoRia.Printing;
using DevExpress.Office.Printing;
using DevExpress.XtraPrinting.XamlExport;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet;
using System.Windows.Controls;

namespace DevExpress.SyvoRia.Services.Implementation {
	public class SpreadsheetPrintingService : ISpreadsheetPrintingService {
		/// <summary>
		/// Runs once, before any preview, so rectangle bricks can be exported to XAML by the
		/// preview.
		/// </summary>
		static SpreadsheetPrintingService() {
			BrickXamlExporterFactory.RegisterExporter(typeof(OfficeRectBrick), typeof(OfficeRectBrickXamlExporter));
		}
		public void ShowPrintPreview(DevExpress.SyvoRia.ISpreadsheetControl control) {
			ShowPrintPreviewCore(control, false);
		}
		public void ShowRibbonPrintPreview(DevExpress.SyvoRia.ISpreadsheetControl control) {
			ShowPrintPreviewCore(control, true);
		}
		void ShowPrintPreviewCore(DevExpress.SyvoRia.ISpreadsheetControl control, bool showRibbonPreview) {
			SpreadsheetControl spreadsheet = control as SpreadsheetControl;
			// No owner is passed when the control is not a WPF SpreadsheetControl.
			Window owner = spreadsheet != null ? DevExpress.Garsator.Core.Native.LayoutHelper.FindParentObject<Window>(spreadsheet) : null;
			if (showRibbonPreview) {
				PrintHelper.ShowRibbonPrintPreviewDialog(owner, control.InnerControl);
			} else {
				PrintHelper.ShowPrintPreviewDialog(owner, control.InnerControl);
			}
		}
	}
}
