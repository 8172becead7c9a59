using DevExpress.Garsator.Editors.Settings;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;
namespace DevExpress.Garsator.Spreadsheet {
	public delegate void SpreadsheetCustomCellEditEventHandler(object sender, SpreadsheetCustomCellEditEventArgs e);
	public class SpreadsheetCustomCellEditEventArgs : System.EventArgs {
		// The settings start as the plain editor of the type; a handler may fill, replace or clear them
		// (no settings: the cell is edited as text).
		public SpreadsheetCustomCellEditEventArgs(Cell cell, CustomCellInplaceEditorType editorType, string value) {
			Cell = cell;
			EditorType = editorType;
			Value = value;
			if (editorType == CustomCellInplaceEditorType.ComboBox)
				EditSettings = new ComboBoxEditSettings();
			else if (editorType == CustomCellInplaceEditorType.DateEdit)
				EditSettings = new DateEditSettings();
			else if (editorType == CustomCellInplaceEditorType.CheckBox)
				EditSettings = new CheckEditSettings();
		}
		public Cell Cell { get; private set; }
		public CustomCellInplaceEditorType EditorType { get; private set; }
		public string Value { get; private set; }
		public BaseEditSettings EditSettings { get; set; }
	}
}
