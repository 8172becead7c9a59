/* Tests of the Format Cells dialog's view model (stubs/Engine/Forms/FormatCellsViewModels.cs), made by its
   command on a control that a proxy stands in for. */
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;
using Xunit;

namespace DevExpress.Garsator.Spreadsheet.Tests {
	public class FormatCellsViewModelTests {
		// the control: its inner control, and the view model it is asked to show the dialog with
		class Control : RealProxy {
			public InnerSpreadsheetControl InnerControl;
			public FormatCellsViewModel ViewModel;
			public Control()
				: base(typeof(ISpreadsheetControl)) {
			}
			public override IMessage Invoke(IMessage message) {
				IMethodCallMessage call = (IMethodCallMessage)message;
				if (call.MethodName == "ShowFormatCellsForm")
					ViewModel = (FormatCellsViewModel)call.Args[0];
				return new ReturnMessage(call.MethodName == "get_InnerControl" ? InnerControl : null, null, 0, call.LogicalCallContext, call);
			}
		}
		[Fact]
		public void ValueTheCellsDontShareReadsBlankAndAnyPickAppliesToEveryCell() {
			Control proxy = new Control();
			ISpreadsheetControl control = (ISpreadsheetControl)proxy.GetTransparentProxy();
			proxy.InnerControl = new InnerSpreadsheetControl(control);
			proxy.InnerControl.Initialize();
			Worksheet sheet = proxy.InnerControl.DocumentModel.ActiveSheet;
			CellFormat a1 = sheet.GetCell(0, 0).FormatInfo;
			a1.Font.Underline = XlUnderlineType.Single;
			a1.Alignment.Indent = 2;
			sheet.Selection.SetSelection(new CellRange(sheet, new CellPosition(0, 0), new CellPosition(0, 1)), new CellPosition(0, 0));
			new FormatCellsAlignmentCommand(control).ForceExecute(null);
			Assert.Null(proxy.ViewModel.Underline);
			Assert.Null(proxy.ViewModel.Indent);
			proxy.ViewModel.Underline = XlUnderlineType.None;
			proxy.ViewModel.Indent = 0;
			proxy.ViewModel.ApplyChanges();
			foreach (CellFormat format in new[] { a1, sheet.GetCell(0, 1).FormatInfo }) {
				Assert.Equal(XlUnderlineType.None, format.Font.Underline);
				Assert.Equal(0, format.Alignment.Indent);
			}
		}
	}
}
