/* Stand-in for the engine's service contracts that the control's services implement: messages, picture
   and chart images, and the chart controller factory. */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Charts.Model;
using DevExpress.Spreadsheet;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Services {
	public interface IMessageBoxService {
		DialogResult ShowMessage(string message, string title, MessageBoxIcon icon);
		bool ShowOkCancelMessage(string message);
		bool ShowYesNoMessage(string message);
		DialogResult ShowYesNoCancelMessage(string message);
		DialogResult ShowDataValidationDialog(string message, string title, DataValidationErrorStyle errorStyle);
	}
	public interface IPictureImageService {
		Image GetImage(Picture picture, Rectangle bounds);
	}
	public interface IChartImageService {
		Image GetImage(Chart chart, Rectangle bounds);
	}
	public interface IChartControllerFactoryService {
		ModelControllerFactoryBase Factory { get; }
	}
}
