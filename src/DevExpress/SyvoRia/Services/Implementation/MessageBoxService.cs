/*
 * Shows message and data-validation dialogs with DXMessageBox and reports the answer as a Windows
 * Forms DialogResult or a bool. The enum casts work because MessageBoxIcon matches
 * MessageBoxImage, and MessageBoxResult matches DialogResult, in numeric value, so Yes stays 6 and
 * Cancel stays 2.
 */
using System.Windows.Forms;

using DevExpress.Spreadsheet;
using DevExpress.SyvoRia.Internal;
using DevExpress.Garsator.Core;

namespace DevExpress.SyvoRia.Services.Implementation {
	#region MessageBoxService
	public class MessageBoxService : IMessageBoxService {
		public DialogResult ShowMessage(string message, string title, MessageBoxIcon icon) {
			// The answer is ignored, and OK is reported whichever way the box was closed.
			DXMessageBox.Show(message, title, System.Windows.MessageBoxButton.OK, (System.Windows.MessageBoxImage)icon);
			return DialogResult.OK;
		}
		public bool ShowOkCancelMessage(string message) {
			// The title is the Windows Forms application's product name.
			System.Windows.MessageBoxResult result = DXMessageBox.Show(message, Application.ProductName, System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Exclamation);
			return result == System.Windows.MessageBoxResult.OK;
		}
		public bool ShowYesNoMessage(string message) {
			System.Windows.MessageBoxResult result = DXMessageBox.Show(message, Application.ProductName, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Exclamation);
			return result == System.Windows.MessageBoxResult.Yes;
		}
		public DialogResult ShowYesNoCancelMessage(string message) {
			System.Windows.MessageBoxResult result = DXMessageBox.Show(message, Application.ProductName, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Asterisk);
			return (DialogResult)result;
		}
		public DialogResult ShowDataValidationDialog(string message, string title, DataValidationErrorStyle errorStyle) {
			if (errorStyle == DataValidationErrorStyle.Stop) {
				System.Windows.MessageBoxResult result = DXMessageBox.Show(message, title, System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Hand);
				// For Stop, pressing OK yields No and Cancel passes through as Cancel, so a Stop
				// dialog never returns OK.
				if (result == System.Windows.MessageBoxResult.OK)
					return DialogResult.No;
				else
					return (DialogResult)result;
			}
			else if (errorStyle == DataValidationErrorStyle.Warning) {
				// For Warning, the Yes, No or Cancel answer is returned as is.
				System.Windows.MessageBoxResult result = DXMessageBox.Show(message, title, System.Windows.MessageBoxButton.YesNoCancel, System.Windows.MessageBoxImage.Exclamation);
				return (DialogResult)result;
			}
			else {
				// Every other style shows OK and Cancel and returns the cast answer unchanged.
				System.Windows.MessageBoxResult result = DXMessageBox.Show(message, title, System.Windows.MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Asterisk);
				return (DialogResult)result;
			}
		}
	}
	#endregion
}
