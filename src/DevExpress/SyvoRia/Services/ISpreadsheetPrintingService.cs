/*
 * Declares two ways to show a print preview for a spreadsheet control.
 */
namespace DevExpress.SyvoRia.Services {
    public interface ISpreadsheetPrintingService {
        void ShowPrintPreview(ISpreadsheetControl control);
        void ShowRibbonPrintPreview(ISpreadsheetControl control);
    }
}
