/* Stand-in for the engine's contracts with the control's in-place editors (cell text, custom cell
   editors, data validation lists), the ranges of a sheet that ask for a custom editor or a list of
   allowed values, and the cell style gallery, which it fills from the style sheet. */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Export.Xl;
using DevExpress.Office.Drawing;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Model {
	public class TextChangedEventArgs : EventArgs {
		public TextChangedEventArgs(string text) {
			Text = text;
		}
		public string Text { get; private set; }
	}
	public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);
	public class CustomCellInplaceEditor {
		public CustomCellInplaceEditor(CellRange range, CustomCellInplaceEditorType editorType, string value) {
			Range = range;
			EditorType = editorType;
			Value = value;
		}
		public CellRange Range { get; private set; }
		public CustomCellInplaceEditorType EditorType { get; private set; }
		public string Value { get; private set; }
	}
	public class DataValidationList {
		public DataValidationList(CellRange range, List<string> values) {
			Range = range;
			Values = values;
		}
		public CellRange Range { get; private set; }
		public List<string> Values { get; private set; }
	}
}
namespace DevExpress.SyvoRia.Internal {
	public enum CellEditorMode {
		Edit,
		Enter,
		EditInCell
	}
	public enum CustomCellInplaceEditorType {
		Custom,
		ComboBox,
		DateEdit,
		CheckBox
	}
	public class InplaceEditorBoundsInfo {
		public InplaceEditorBoundsInfo(Rectangle editorBounds) {
			EditorBounds = editorBounds;
		}
		public Rectangle EditorBounds { get; private set; }
	}
	public interface ICellInplaceEditor {
		string Text { get; set; }
		Color ForeColor { get; set; }
		Color BackColor { get; set; }
		bool IsVisible { get; set; }
		bool Focused { get; }
		bool CurrentEditable { get; set; }
		bool Registered { get; set; }
		bool WrapText { get; set; }
		int SelectionStart { get; }
		int SelectionLength { get; }
		event TextChangedEventHandler EditorTextChanged;
		event EventHandler EditorSelectionChanged;
		event EventHandler GotFocus;
		void SetInitialText(string text, CellEditorMode mode);
		void Activate();
		void Deactivate();
		void Close();
		void SetBounds(InplaceEditorBoundsInfo boundsInfo);
		void SetFocus();
		void SetFont(FontInfo fontInfo, float zoomFactor);
		void SetSelection(int start, int length);
	}
	public class DataValidationInplaceValue {
		public DataValidationInplaceValue(VariantValue value, string text) {
			Value = value;
			Text = text;
		}
		public VariantValue Value { get; private set; }
		public string Text { get; private set; }
		public override string ToString() {
			return Text;
		}
	}
	public interface IDataValidationInplaceEditor {
		object Value { get; }
		void Activate();
		void Deactivate();
		void SetAllowedValues(List<string> values, string activeValue);
		void SetAllowedValues(List<DataValidationInplaceValue> values, DataValidationInplaceValue activeValue);
		void SetBounds(Rectangle bounds);
		void SetFocus();
	}
	public interface ICellStyleBarItemOwner {
		bool IsDesignMode { get; }
		void BeginUpdate();
		void EndUpdate();
		void AddItem(CellStyleBase item);
		void ClearItems();
	}
	public class CellStyleBarItemProvider {
		readonly ICellStyleBarItemOwner owner;
		InnerSpreadsheetControl control;
		public CellStyleBarItemProvider(ICellStyleBarItemOwner owner) {
			this.owner = owner;
		}
		public void ChangeControl(InnerSpreadsheetControl control) {
			if (this.control != null) {
				this.control.EmptyDocumentCreated -= OnDocumentChanged;
				this.control.DocumentLoaded -= OnDocumentChanged;
			}
			this.control = control;
			if (control != null) {
				control.EmptyDocumentCreated += OnDocumentChanged;
				control.DocumentLoaded += OnDocumentChanged;
			}
			UpdateItems();
		}
		void OnDocumentChanged(object sender, EventArgs e) {
			UpdateItems();
		}
		void UpdateItems() {
			if (owner.IsDesignMode)
				return;
			owner.BeginUpdate();
			try {
				owner.ClearItems();
				DocumentModel documentModel = control != null ? control.DocumentModel : null;
				if (documentModel != null)
					foreach (CellStyleBase style in documentModel.StyleSheet.CellStyles)
						owner.AddItem(style);
			}
			finally {
				owner.EndUpdate();
			}
		}
	}
}
