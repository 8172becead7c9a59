/* Stand-in for the engine's commands that open and save a document: a file dialog names the file, which the
   CSV or OpenXML importer reads into the model or the exporter writes; an encrypted file asks for its password. */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Import;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;
using NPOI.XSSF.UserModel;

namespace DevExpress.SyvoRia.Commands {
	public class FileOpenCommand : SpreadsheetCommand {
		public FileOpenCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FileOpen) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			string fileName = FileSaveAsCommand.ShowFileDialog(new OpenFileDialog(), "Supported files (*.xlsx, *.csv)|*.xlsx;*.csv|", null);
			if (fileName == null)
				return;
			if (FileSaveAsCommand.IsCsv(fileName)) {
				CsvDocumentImporter importer = new CsvDocumentImporter(Control.Document.Options.Import.Csv, Control.InnerControl.DocumentModel, fileName);
				Control.InnerControl.LoadDocument(fileName, importer.Import);
				return;
			}
			// The password request sets the import option; Cancel keeps the current document.
			OpenXmlDocumentImporterOptions options = Control.Document.Options.Import.OpenXml;
			XSSFWorkbook workbook;
			bool encrypted;
			while ((workbook = OpenXmlDocumentImporter.Open(fileName, options.EncryptionPassword, out encrypted)) == null)
				if (!Control.ShowPasswordRequestForm(new PasswordRequestViewModel(Control, fileName)))
					return;
			Control.InnerControl.LoadDocument(fileName, documentModel => OpenXmlDocumentImporter.Import(workbook, documentModel, encrypted ? options.EncryptionPassword : null));
		}
	}
	public class FileSaveCommand : SpreadsheetCommand {
		public FileSaveCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FileSave) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			string fileName = Control.InnerControl.FileName ?? FileSaveAsCommand.ShowFileDialog(new SaveFileDialog(), string.Empty, null);
			FileSaveAsCommand.Save(Control, fileName);
		}
	}
	public class FileSaveAsCommand : SpreadsheetCommand {
		public FileSaveAsCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FileSaveAs) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Save(Control, ShowFileDialog(new SaveFileDialog(), string.Empty, Control.InnerControl.FileName));
		}
		internal static string ShowFileDialog(FileDialog dialog, string filter, string fileName) {
			using (dialog) {
				dialog.Filter = filter + "Excel Workbook (*.xlsx)|*.xlsx|CSV (Comma delimited) (*.csv)|*.csv";
				if (fileName != null) {
					dialog.FileName = fileName;
					dialog.FilterIndex = IsCsv(fileName) ? 2 : 1;
				}
				return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : null;
			}
		}
		internal static bool IsCsv(string fileName) {
			return string.Equals(Path.GetExtension(fileName), ".csv", StringComparison.OrdinalIgnoreCase);
		}
		// A .csv file gets the active sheet; any other name gets the workbook as OpenXML.
		internal static void Save(ISpreadsheetControl control, string fileName) {
			if (fileName == null)
				return;
			DocumentModel documentModel = control.InnerControl.DocumentModel;
			using (FileStream stream = File.Create(fileName)) {
				if (IsCsv(fileName))
					CsvDocumentExporter.Export(documentModel, stream);
				else
					OpenXmlDocumentExporter.Export(documentModel, stream);
			}
			control.InnerControl.FileName = fileName;
		}
	}
}
