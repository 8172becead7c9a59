/*
 * Hosts a single editor, built from the editor settings of a custom cell type, inside a panel that
 * the spreadsheet places over the cell being edited. SetSettings creates the editor and subscribes
 * to its events, Activate adds it as the panel's only child, and Close unsubscribes, removes it
 * and gives focus back to the SpreadsheetControl found when the panel loaded. Text is read and
 * written through the editor's edit value, and dates are converted with the control's culture.
 * Value and focus changes are forwarded as the interface's events. SetBounds turns the given
 * bounds into the panel's placement and into the size the child is measured and arranged to.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Internal;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using TextChangedEventHandler = DevExpress.SyvoRia.Model.TextChangedEventHandler;
using TextChangedEventArgs = DevExpress.SyvoRia.Model.TextChangedEventArgs;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class GarsatorCustomCellInplaceEditor : Panel, ICellInplaceEditor, IDisposable {
		#region fields
		/// <summary>
		/// Decides whether SetInitialText may apply text in Enter mode; SetSettings recalculates it
		/// from the settings' IsTextEditable.
		/// </summary>
		bool allowInitialTextOnEnterMode = true;
		CustomCellInplaceEditorType type;
		SpreadsheetControl control;
		/// <summary>
		/// Set by SetBounds to the panel's scaled placement; its size is what the child editor is
		/// measured and arranged to.
		/// </summary>
		Rect editorRect;
		/// <summary>
		/// Null until SetSettings runs and again after Dispose; every member that touches the
		/// editor needs it to be set.
		/// </summary>
		BaseEdit edit;
		/// <summary>
		/// A selection requested while the editor was unfocused, kept until OnGotFocus applies it;
		/// -1 in either field means none is pending.
		/// </summary>
		int selectionStart;
		int selectionLength;
		TextChangedEventHandler onEditorTextChanged;
		EventHandler onEditorSelectionChanged;
		EventHandler onGotFocus;
		#endregion
		public GarsatorCustomCellInplaceEditor() {
			// Starts with no pending selection, so the first focus change selects nothing on its
			// own.
			ResetSelectionProperties();
			// The spreadsheet control is looked up only once the panel is in the visual tree, so
			// the members that use control (date text, SetBounds, Close) need Loaded to have
			// fired.
			Loaded += OnLoaded;
		}
		#region events
		public event TextChangedEventHandler EditorTextChanged {
			add { onEditorTextChanged += value; }
			remove { onEditorTextChanged -= value; }
		}
		protected internal virtual void RaiseEditorTextChanged(string text) {
			if (onEditorTextChanged != null) {
				onEditorTextChanged(this, new TextChangedEventArgs(text));
			}
		}
		public event EventHandler EditorSelectionChanged {
			add { onEditorSelectionChanged += value; }
			remove { onEditorSelectionChanged -= value; }
		}
		protected internal virtual void RaiseEditorSelectionChanged() {
			if (onEditorSelectionChanged != null) {
				onEditorSelectionChanged(this, new EventArgs());
			}
		}
		public event EventHandler GotFocus {
			add { onGotFocus += value; }
			remove { onGotFocus -= value; }
		}
		protected internal virtual void RaiseGotFocus() {
			if (onGotFocus != null) {
				onGotFocus(this, new EventArgs());
			}
		} 
		#endregion
		#region ICellInplaceEditor members
		public string Text {
			get { return GetText(); }
			set { SetText(value); }
		}
		public System.Drawing.Color ForeColor { get; set; }
		public new bool IsVisible {
			get { return Visibility == Visibility.Visible; }
			set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}
		bool ICellInplaceEditor.Focused { get { return edit.IsFocused; } }
		bool ICellInplaceEditor.CurrentEditable { get; set; }
		bool ICellInplaceEditor.Registered { get; set; }
		bool ICellInplaceEditor.WrapText { get { return false; } set { } }
		int ICellInplaceEditor.SelectionStart { get { return GetSelectionStart(); } }
		int ICellInplaceEditor.SelectionLength { get { return GetSelectionLength(); } }
		System.Drawing.Color ICellInplaceEditor.BackColor { 
			get { return System.Drawing.Color.Transparent; }
			set { edit.Background = new SolidColorBrush(value.ToWpfColor()); }
		}
		void ICellInplaceEditor.SetInitialText(string text, CellEditorMode mode) {
			// Initial text is skipped only in Enter mode and only for button-style settings whose
			// IsTextEditable is false; such an editor keeps its current edit value instead of
			// taking the text.
			if (mode != CellEditorMode.Enter || allowInitialTextOnEnterMode)
				SetText(text);
		}
		/// <summary>
		/// Editors that aren't TextEdit report an empty selection at position 0.
		/// </summary>
		protected int GetSelectionStart() {
			TextEdit textEdit = edit as TextEdit;
			if (textEdit == null)
				return 0;
			return textEdit.SelectionStart;
		}
		protected int GetSelectionLength() {
			TextEdit textEdit = edit as TextEdit;
			if (textEdit == null)
				return 0;
			return textEdit.SelectionLength;
		}
		/// <summary>
		/// Validation runs first, and any open popup is settled through ICustomCellEdit, so the
		/// value read is the one the user ended on. Date editors return their DateTime formatted
		/// with the control's culture, the same culture SetText parses with. All other editors
		/// return the edit value's ToString, or an empty string when it is null.
		/// </summary>
		string GetText() {
			edit.DoValidate();
			ICustomCellEdit customEdit = edit as ICustomCellEdit;
			if (customEdit != null)
				customEdit.EnsureActualEditValue();
			IDateTimeProvider dateEdit = edit as IDateTimeProvider;
			if (dateEdit != null) {
				return dateEdit.DateTime.ToString(control.Options.Culture);
			}
			else
				return edit.EditValue == null ? string.Empty : edit.EditValue.ToString();
		}
		/// <summary>
		/// For date editors, text that does not parse in the control's culture as a date or as a
		/// date's number leaves the date unchanged and raises no error; other editors take the
		/// string directly as their edit value.
		/// </summary>
		void SetText(string text) {
			IDateTimeProvider dateEdit = edit as IDateTimeProvider;
			if (dateEdit != null) {
				DateTime dt;
				double number;
				if (DateTime.TryParse(text, control.Options.Culture, System.Globalization.DateTimeStyles.None, out dt)) {
					dateEdit.DateTime = dt;
				}
				else if (double.TryParse(text, System.Globalization.NumberStyles.Float, control.Options.Culture, out number) && number >= 0 && number < 2958466) {
					dateEdit.DateTime = DateTime.FromOADate(number);
				}
			}
			else {
				edit.EditValue = text;
			}
		}
		#endregion
		/// <summary>
		/// Must run before Activate or any text, focus or font member, because it creates the
		/// editor they use. Immediate post mode makes EditValueChanged fire on each change, so
		/// EditorTextChanged follows typing.
		/// </summary>
		internal void SetSettings(BaseEditSettings settings, CustomCellInplaceEditorType type) {
			this.type = type;
			edit = CreateEditor(settings, type);
			edit.EditValuePostMode = PostMode.Immediate;
			edit.ValidateOnTextInput = true;
			edit.ShowBorder = false;
			SetAllowInitialTextOnEnterMode(settings);
			SubscribeEditorEvents();
		}
		/// <summary>
		/// A null IsTextEditable counts as editable, and settings other than ButtonEditSettings
		/// always allow initial text.
		/// </summary>
		void SetAllowInitialTextOnEnterMode(BaseEditSettings settings) {
			ButtonEditSettings buttonEditSettings = settings as ButtonEditSettings;
			if (buttonEditSettings != null) {
				bool? editable = buttonEditSettings.IsTextEditable;
				allowInitialTextOnEnterMode = editable.HasValue ? editable.Value : true;
			}
			else
				allowInitialTextOnEnterMode = true;
		}
		/// <summary>
		/// Check boxes are centered with no padding. Combo box and date settings are applied to
		/// local subclasses so that GetText can settle their popups through ICustomCellEdit. All
		/// other settings use their own factory, and the result is null if that factory creates
		/// something that isn't a BaseEdit.
		/// </summary>
		BaseEdit CreateEditor(BaseEditSettings settings, CustomCellInplaceEditorType type) {
			if (settings is CheckEditSettings) {
				CheckEdit checkEdit = settings.CreateEditor(EditorOptimizationMode.Disabled) as CheckEdit;
				checkEdit.VerticalAlignment = VerticalAlignment.Center;
				checkEdit.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
				checkEdit.Padding = new Thickness(0);
				return checkEdit;
			}
			if (settings is ComboBoxEditSettings) {
				ComboBoxCellInplaceEditor edit = new ComboBoxCellInplaceEditor();
				settings.ApplyToEdit(edit, true, EmptyDefaultEditorViewInfo.Instance);
				return edit;
			}
			if (settings is DateEditSettings) {
				DateEditCellInplaceEditor edit = new DateEditCellInplaceEditor();
				settings.ApplyToEdit(edit, true, EmptyDefaultEditorViewInfo.Instance);
				return edit;
			}
			return settings.CreateEditor(EditorOptimizationMode.Disabled) as BaseEdit;
		}
		void SubscribeEditorEvents() {
			edit.GotFocus += OnGotFocus;
			edit.EditValueChanged += OnEditValueChanged;
		}
		void UnsubscribeEvents() {
			edit.GotFocus -= OnGotFocus;
			edit.EditValueChanged -= OnEditValueChanged;
		}
		#region ICellInplaceEditor
		/// <summary>
		/// Adds the editor as the panel's child; Close removes it again with Children.Clear.
		/// </summary>
		public void Activate() {
			Children.Add(edit);
		}
		public void Deactivate() { }
		public void Close() {
			// Unsubscribing comes before clearing, so the detached editor raises no further events
			// into this panel.
			UnsubscribeEvents();
			Children.Clear();
			IsVisible = false;
			control.Focus();
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			control = LayoutHelper.FindParentObject<SpreadsheetControl>(this);
		}
		public void Cut() { }
		public void Copy() { }
		public void Paste() { }
		#endregion
		public void Rollback() { }
		public void SetBounds(SyvoRia.Internal.InplaceEditorBoundsInfo boundsInfo) {
			editorRect = boundsInfo.EditorBounds.ToRect();
			// The editor reaches 2 units past each side of the given bounds, so the width grows by
			// 4.
			double x = editorRect.Left - 2d;
			double y = editorRect.Top;
			double width = editorRect.Width + 4d;
			double height = editorRect.Height;
			// Positions and sizes are divided by the zoom and by the DPI relative to 96. Example:
			// ScaleFactor 2 at 96 DPI gives scale 0.5, so bounds at left 100 with width 60 become
			// Canvas.Left 49 and width 32.
			double scale = 1d / (control.ViewControl.WorksheetControl.ScaleFactor * DevExpress.Office.Model.DocumentModelBase<DevExpress.Spreadsheet.DocumentFormat>.Dpi / 96d);
			if (scale != 1) {
				x = x * scale;
				y = y * scale;
				width = width * scale;
				height = height * scale;
			}
			this.SetValue(Canvas.LeftProperty, x);
			this.SetValue(Canvas.TopProperty, y);
			Width = width;
			Height = height;
			// Kept in scaled units so that Measure and Arrange size the child to match the panel.
			editorRect = new Rect(x, y, width, height);
		}
		protected override Size ArrangeOverride(Size finalSize) {
			if (edit != null) {
				// The child is arranged at the panel's origin with the size from SetBounds, not
				// with finalSize.
				edit.Arrange(new Rect(0, 0, editorRect.Width, editorRect.Height));
			}
			return base.ArrangeOverride(finalSize);
		}
		protected override Size MeasureOverride(Size availableSize) {
			if (edit != null) {
				edit.Measure(editorRect.Size);
			}
			return base.MeasureOverride(availableSize);
		}
		public void SetFocus() {
			edit.Focus();
		}
		public void SetFont(DevExpress.Office.Drawing.FontInfo fontInfo, float zoomFactor) {
			// The cast needs the editor's Foreground to be a SolidColorBrush; its color is passed
			// to the calculator together with ForeColor.
			TextSettings settings = TextInfoCalculator.CalculateTextSettings(fontInfo, ForeColor, ((SolidColorBrush)edit.Foreground).Color);
			edit.FontFamily = settings.FontFamily;
			edit.FontSize = settings.FontSize;
			edit.FontStyle = settings.FontStyle;
			edit.FontWeight = settings.FontWeight;
			edit.Foreground = new SolidColorBrush(settings.Foreground);
		}
		public void SetHorizontalAlignment(DevExpress.Export.Xl.XlHorizontalAlignment alignment) { }
		public void SetVerticalAlignment(DevExpress.Export.Xl.XlVerticalAlignment alignment) { }
		/// <summary>
		/// A focused editor gets the selection at once; otherwise the selection is stored and
		/// applied in OnGotFocus. Editors that aren't TextEdit ignore the call.
		/// </summary>
		public void SetSelection(int start, int length) {
			TextEdit textEdit = edit as TextEdit;
			if (textEdit == null)
				return;
			if (edit.IsFocused) {
				textEdit.Select(start, length);
				ResetSelectionProperties();
				return;
			}
			this.selectionStart = start;
			this.selectionLength = length;
		}
		void ResetSelectionProperties() {
			selectionStart = -1;
			selectionLength = -1;
		}
		void OnGotFocus(object sender, EventArgs e) {
			RaiseGotFocus();
			// Deferred to Render priority so the selection is applied after the focus change has
			// been processed; resetting afterwards means it is applied only once.
			this.Dispatcher.BeginInvoke(new Action(() => {
				if (selectionStart == -1 || selectionLength == -1)
					return;
				TextEdit textEdit = edit as TextEdit;
				if (textEdit == null)
					return;
				textEdit.Select(selectionStart, selectionLength);
				ResetSelectionProperties();
			}), System.Windows.Threading.DispatcherPriority.Render);
		}
		/// <summary>
		/// Only TextEdit-based editors report text changes, and they report their display text
		/// rather than the raw edit value.
		/// </summary>
		void OnEditValueChanged(object sender, EditValueChangedEventArgs e) {
			TextEdit textEdit = edit as TextEdit;
			if (textEdit != null)
				RaiseEditorTextChanged(textEdit.DisplayText);
		}
		/// <summary>
		/// After this, edit is null and the members that use the editor must not be called.
		/// </summary>
		public void Dispose() {
			edit = null;
		}
	}
	/// <summary>
	/// Date editor whose open popup can be committed before its value is read; it exposes its
	/// DateTime through IDateTimeProvider for GetText and SetText.
	/// </summary>
	public class DateEditCellInplaceEditor : DateEdit, ICustomCellEdit, IDateTimeProvider {
		void ICustomCellEdit.EnsureActualEditValue() {
			if (IsPopupOpen) {
				// Feeds a synthetic Return key-down into the editor's preview key handling, as if
				// the user had pressed Enter in the open popup.
				KeyEventArgs args = new KeyEventArgs(Keyboard.PrimaryDevice, Keyboard.PrimaryDevice.ActiveSource, 0, Key.Return);
				args.RoutedEvent = Keyboard.KeyDownEvent;
				this.BeforePreviewKeyDown(args);
			}
		}
		#region IDateTimeProvider Members
		DateTime IDateTimeProvider.DateTime {
			get { return DateTime; }
			set { DateTime = value; }
		}
		#endregion
	}
	public class ComboBoxCellInplaceEditor : ComboBoxEdit, ICustomCellEdit {
		void ICustomCellEdit.EnsureActualEditValue() {
			if (IsPopupOpen) {
				// Closing the open popup settles the list choice before GetText reads the edit
				// value.
				ClosePopup();
			}
		}
	}
}
