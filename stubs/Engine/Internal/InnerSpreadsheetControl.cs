/* Stand-in for the engine's inner control: it owns the document model (a new document clears and reuses it)
   and its options, runs the commands' reports and tells its host control when the UI needs an update (also
   when the selection, the active sheet or a behaviour option changes) or a document was created. */
using System;
using System.Windows.Forms;
using DevExpress.Office.Services.Implementation;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia.Internal {
	public class InnerSpreadsheetDocumentServer : DevExpress.Spreadsheet.ISpreadsheetComponent {
		readonly DocumentOptions options = new DocumentOptions();
		DocumentModel documentModel;
		public DocumentModel DocumentModel { get { return documentModel; } }
		public DocumentOptions Options { get { return options; } }
		public event EventHandler UpdateUI;
		public event EventHandler DocumentLoaded;
		public event EventHandler EmptyDocumentCreated;
		public void CreateNewDocument() {
			FileName = null;
			if (documentModel == null)
				documentModel = new DocumentModel(options);
			else {
				documentModel.BeginSetContent();
				documentModel.EndSetContent(DocumentModelChangeType.CreateEmptyDocument);
			}
			RaiseEvent(EmptyDocumentCreated);
			OnUpdateUI();
		}
		public void OnUpdateUI() {
			RaiseEvent(UpdateUI);
		}
		protected void OnDocumentLoaded() {
			RaiseEvent(DocumentLoaded);
		}
		// The file the document was loaded from or last saved to, which Save writes.
		public string FileName { get; set; }
		public void LoadDocument(string fileName, Action<DocumentModel> setContent) {
			documentModel.BeginSetContent();
			setContent(documentModel);
			documentModel.EndSetContent(DocumentModelChangeType.LoadNewDocument);
			FileName = fileName;
			OnDocumentLoaded();
			OnUpdateUI();
		}
		void RaiseEvent(EventHandler handler) {
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
	public class InnerSpreadsheetControl : InnerSpreadsheetDocumentServer {
		readonly ISpreadsheetControl owner;
		readonly KeyboardHandler<SpreadsheetCommandId> keyboardHandler = new KeyboardHandler<SpreadsheetCommandId>();
		public InnerSpreadsheetControl(ISpreadsheetControl owner) {
			this.owner = owner;
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.N, SpreadsheetCommandId.FileNew);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.O, SpreadsheetCommandId.FileOpen);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.S, SpreadsheetCommandId.FileSave);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.P, SpreadsheetCommandId.FilePrint);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.Z, SpreadsheetCommandId.FileUndo);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.Y, SpreadsheetCommandId.FileRedo);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.C, SpreadsheetCommandId.CopySelection);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.X, SpreadsheetCommandId.CutSelection);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.V, SpreadsheetCommandId.PasteSelection);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.B, SpreadsheetCommandId.FormatFontBold);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.I, SpreadsheetCommandId.FormatFontItalic);
			keyboardHandler.RegisterKeyCommand(Keys.Control | Keys.U, SpreadsheetCommandId.FormatFontUnderline);
		}
		public ISpreadsheetControl Owner { get { return owner; } }
		public KeyboardHandler<SpreadsheetCommandId> KeyboardHandler { get { return keyboardHandler; } }
		public bool IsInitialized { get { return DocumentModel != null; } }
		public void Initialize() {
			CreateNewDocument();
			DocumentModel.InnerSelectionChanged += (sender, e) => RaiseUpdateUI();
			DocumentModel.ActiveSheetChanged += (sender, e) => RaiseUpdateUI();
			// A behaviour option that governs commands changes their states.
			SpreadsheetBehaviorOptions behavior = Options.Behavior;
			foreach (DevExpress.Utils.BaseOptions options in new DevExpress.Utils.BaseOptions[] { behavior.Worksheet, behavior.Row, behavior.Column, behavior.Drawing, behavior.Comment, behavior.Group, behavior.Protection })
				options.Changed += (sender, e) => RaiseUpdateUI();
		}
		public void RaiseUpdateUI() {
			IThreadSyncService threadSync = DocumentModel.GetService<IThreadSyncService>();
			if (threadSync != null)
				threadSync.EnqueueInvokeInUIThread(OnUpdateUI);
			else
				OnUpdateUI();
		}
	}
}
