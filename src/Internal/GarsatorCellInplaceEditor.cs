/*
 * The text editor of a cell: the worksheet view places it over the active cell while a cell is
 * edited, and the formula bar shows its own one. It is the engine's in-place editor contract over a
 * plain text box: its text, font and colors, its place in the view's editor canvas (the bounds come
 * at the view's scale), and its text and selection changes. CurrentEditable marks the editor the
 * user is typing into.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Office.Drawing;
using DevExpress.SyvoRia.Internal;
using TextChangedEventHandler = DevExpress.SyvoRia.Model.TextChangedEventHandler;
using TextChangedEventArgs = DevExpress.SyvoRia.Model.TextChangedEventArgs;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class GarsatorCellInplaceEditor : TextBox, ICellInplaceEditor {
		EventHandler onGotFocus;
		System.Drawing.Color backColor = System.Drawing.Color.Empty;
		public GarsatorCellInplaceEditor() {
			TextChanged += (sender, e) => {
				if (EditorTextChanged != null)
					EditorTextChanged(this, new TextChangedEventArgs(Text));
			};
			SelectionChanged += (sender, e) => {
				if (EditorSelectionChanged != null)
					EditorSelectionChanged(this, EventArgs.Empty);
			};
			base.GotFocus += (sender, e) => {
				if (onGotFocus != null)
					onGotFocus(this, EventArgs.Empty);
			};
		}
		public bool CurrentEditable { get; set; }
		public bool Registered { get; set; }
		public System.Drawing.Color ForeColor { get; set; }
		public event TextChangedEventHandler EditorTextChanged;
		public event EventHandler EditorSelectionChanged;
		event EventHandler ICellInplaceEditor.GotFocus {
			add { onGotFocus += value; }
			remove { onGotFocus -= value; }
		}
		System.Drawing.Color ICellInplaceEditor.BackColor {
			get { return backColor; }
			set {
				backColor = value;
				Background = value.IsEmpty ? null : new SolidColorBrush(value.ToWpfColor());
			}
		}
		bool ICellInplaceEditor.IsVisible {
			get { return Visibility == Visibility.Visible; }
			set { Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
		}
		bool ICellInplaceEditor.Focused { get { return IsKeyboardFocused; } }
		bool ICellInplaceEditor.WrapText {
			get { return TextWrapping != TextWrapping.NoWrap; }
			set { TextWrapping = value ? TextWrapping.Wrap : TextWrapping.NoWrap; }
		}
		public void SetInitialText(string text, CellEditorMode mode) {
			Text = text;
			CaretIndex = Text.Length;
		}
		public void Activate() {
			Visibility = Visibility.Visible;
		}
		public void Deactivate() {
		}
		public void Close() {
			Visibility = Visibility.Collapsed;
			Text = string.Empty;
		}
		public void SetBounds(InplaceEditorBoundsInfo boundsInfo) {
			ViewControl view = LayoutHelper.FindParentObject<ViewControl>(this);
			double scale = view != null ? view.WorksheetControl.ScaleFactor : 1d;
			Rect bounds = boundsInfo.EditorBounds.ToRect();
			Canvas.SetLeft(this, bounds.X / scale);
			Canvas.SetTop(this, bounds.Y / scale);
			Width = bounds.Width / scale;
			Height = bounds.Height / scale;
		}
		public void SetFocus() {
			Focus();
		}
		public void SetFont(FontInfo fontInfo, float zoomFactor) {
			TextSettings settings = TextInfoCalculator.CalculateTextSettings(fontInfo, ForeColor, SystemColors.WindowTextColor);
			FontFamily = settings.FontFamily;
			FontSize = settings.FontSize;
			FontStyle = settings.FontStyle;
			FontWeight = settings.FontWeight;
			Foreground = new SolidColorBrush(settings.Foreground);
		}
		public void SetSelection(int start, int length) {
			Select(start, length);
		}
	}
}
