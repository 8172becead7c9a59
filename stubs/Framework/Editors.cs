/* Stand-in for the framework's editors (DevExpress.Garsator.Editors): each editor is a Control that
 * shows one plain WPF element (its EditCore) and keeps EditValue in step with it. */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors.Helpers;
using DevExpress.Garsator.Editors.Settings;

namespace DevExpress.Garsator.Editors {
	public enum PostMode {
		Immediate,
		Delayed
	}
	public enum EditorOptimizationMode {
		Disabled
	}
	public class EditValueChangedEventArgs : RoutedEventArgs {
		public EditValueChangedEventArgs(object oldValue, object newValue) {
			OldValue = oldValue;
			NewValue = newValue;
		}
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}
	public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);
	public class EditValueChangingEventArgs : RoutedEventArgs {
		public EditValueChangingEventArgs(object oldValue, object newValue) {
			OldValue = oldValue;
			NewValue = newValue;
		}
		public object OldValue { get; private set; }
		public object NewValue { get; private set; }
	}
	public delegate void EditValueChangingEventHandler(object sender, EditValueChangingEventArgs e);
	public class ValidationEventArgs : RoutedEventArgs {
		public ValidationEventArgs(object value) {
			Value = value;
			IsValid = true;
		}
		public object Value { get; private set; }
		public bool IsValid { get; set; }
		public object ErrorContent { get; private set; }
		public void SetError(string errorContent) {
			ErrorContent = errorContent;
			IsValid = false;
		}
	}
	public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);
	public class EditorControl : ContentControl {
	}
	public class ButtonsControl : ItemsControl {
	}
	public class RangeEditBasePanel : Grid {
	}
	public class CheckedListBoxEditStyleSettings : DependencyObject {
	}
	public class BaseEdit : Control {
		public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit),
			new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BaseEdit)d).RaiseEditValueChanged(e.OldValue, e.NewValue)));
		readonly EditorControl editorControl;
		BaseEditSettings settings;
		bool showBorder = true;
		bool templateApplied;
		public BaseEdit() {
			EditCore = CreateEditCore();
			editorControl = new EditorControl { Name = "PART_Content", DataContext = this, Content = EditCore };
			AddLogicalChild(editorControl);
			AddVisualChild(editorControl);
		}
		public object EditValue {
			get { return GetValue(EditValueProperty); }
			set { SetValue(EditValueProperty, value); }
		}
		public FrameworkElement EditCore { get; private set; }
		public PostMode EditValuePostMode { get; set; }
		public bool ValidateOnTextInput { get; set; }
		public bool ShowBorder {
			get { return showBorder; }
			set {
				showBorder = value;
				OnShowBorderChanged();
			}
		}
		public BaseEditSettings Settings {
			get {
				if (settings == null) {
					BaseEditSettings created = CreateEditorSettings();
					if (created != null)
						created.ApplyToEdit(this, true, EmptyDefaultEditorViewInfo.Instance);
				}
				return settings;
			}
			internal set {
				settings = value;
				OnSettingsChanged();
			}
		}
		public event EditValueChangingEventHandler EditValueChanging;
		public event EditValueChangedEventHandler EditValueChanged;
		public event ValidationEventHandler Validate;
		public event RoutedEventHandler EditorActivated;
		protected virtual FrameworkElement CreateEditCore() {
			return null;
		}
		protected virtual BaseEditSettings CreateEditorSettings() {
			return EditorSettingsProvider.Default.CreateEditorSettings(GetType());
		}
		internal virtual void OnSettingsChanged() {
		}
		protected virtual void OnShowBorderChanged() {
		}
		protected virtual void OnEditValueChanged(object oldValue, object newValue) {
		}
		void RaiseEditValueChanged(object oldValue, object newValue) {
			if (EditValueChanging != null)
				EditValueChanging(this, new EditValueChangingEventArgs(oldValue, newValue));
			OnEditValueChanged(oldValue, newValue);
			if (EditValueChanged != null)
				EditValueChanged(this, new EditValueChangedEventArgs(oldValue, newValue));
		}
		public bool DoValidate() {
			ValidationEventArgs e = new ValidationEventArgs(EditValue);
			if (Validate != null)
				Validate(this, e);
			// The error shows on the editor: its message as the tooltip, a red border around its text box or content.
			ToolTip = e.IsValid ? null : e.ErrorContent;
			Control core = EditCore == null ? null : VisualTreeEnumerator.Enumerate(EditCore).OfType<TextBox>().FirstOrDefault() ?? EditCore as Control;
			if (core != null && e.IsValid)
				core.ClearValue(BorderBrushProperty);
			else if (core != null)
				core.BorderBrush = Brushes.Red;
			return e.IsValid;
		}
		protected override void OnInitialized(EventArgs e) {
			base.OnInitialized(e);
			if (EditorActivated != null)
				EditorActivated(this, new RoutedEventArgs(null, this));
		}
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e) {
			base.OnGotKeyboardFocus(e);
			if (e.NewFocus != this || EditCore == null)
				return;
			UIElement target = VisualTreeEnumerator.Enumerate(EditCore).OfType<UIElement>().FirstOrDefault(x => x.Focusable && x.IsVisible);
			if (target != null)
				target.Focus();
		}
		protected override Size MeasureOverride(Size constraint) {
			// The editor builds its parts itself instead of from a template; its template step still
			// runs once, before its first layout.
			if (!templateApplied) {
				templateApplied = true;
				OnApplyTemplate();
			}
			return base.MeasureOverride(constraint);
		}
		protected override int VisualChildrenCount { get { return 1; } }
		protected override Visual GetVisualChild(int index) {
			return editorControl;
		}
		protected override IEnumerator LogicalChildren { get { return new object[] { editorControl }.GetEnumerator(); } }
	}
	public class TextEdit : BaseEdit {
		TextBox textBox;
		bool updatingText;
		bool postingText;
		bool isReadOnly;
		bool isTextEditable = true;
		protected override FrameworkElement CreateEditCore() {
			textBox = new TextBox();
			textBox.SetBinding(VerticalContentAlignmentProperty, new Binding("VerticalContentAlignment") { Source = this });
			textBox.TextChanged += (sender, e) => OnTextBoxTextChanged();
			// The box takes typed text in its TextInput and marks it handled; the editor's own TextInput is
			// raised before that, and the text is refused when a handler of it marks it handled.
			textBox.PreviewTextInput += (sender, e) => {
				TextCompositionEventArgs args = new TextCompositionEventArgs(e.Device, e.TextComposition) { RoutedEvent = TextInputEvent };
				RaiseEvent(args);
				e.Handled = args.Handled;
			};
			textBox.LostFocus += (sender, e) => {
				PostTypedText();
				UpdateText();
			};
			textBox.KeyDown += (sender, e) => {
				if (e.Key == Key.Enter)
					PostTypedText();
			};
			return textBox;
		}
		/// <summary>
		/// Text can only be read in this stub, while the library's TextEdit also lets Text be set.
		/// </summary>
		public string Text { get { return textBox.Text; } }
		public string DisplayText { get { return textBox.Text; } }
		public int SelectionStart {
			get { return textBox.SelectionStart; }
			set { textBox.SelectionStart = value; }
		}
		public int SelectionLength { get { return textBox.SelectionLength; } }
		public int CaretIndex {
			get { return textBox.CaretIndex; }
			set { textBox.CaretIndex = value; }
		}
		public bool IsReadOnly {
			get { return isReadOnly; }
			set {
				isReadOnly = value;
				UpdateReadOnly();
			}
		}
		public TextWrapping TextWrapping {
			get { return textBox.TextWrapping; }
			set { textBox.TextWrapping = value; }
		}
		public bool AcceptsReturn {
			get { return textBox.AcceptsReturn; }
			set { textBox.AcceptsReturn = value; }
		}
		internal bool TextEditable {
			get { return isTextEditable; }
			set {
				isTextEditable = value;
				UpdateReadOnly();
			}
		}
		void UpdateReadOnly() {
			textBox.IsReadOnly = isReadOnly || !isTextEditable;
		}
		public void Select(int start, int length) {
			textBox.Select(start, length);
		}
		public void SelectAll() {
			textBox.SelectAll();
		}
		protected virtual string GetDisplayText(object value) {
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}
		protected virtual object ParseText(string text) {
			return text;
		}
		protected void UpdateText() {
			updatingText = true;
			try {
				textBox.Text = GetDisplayText(EditValue);
			}
			finally {
				updatingText = false;
			}
		}
		void OnTextBoxTextChanged() {
			if (updatingText)
				return;
			if (EditValuePostMode == PostMode.Immediate)
				PostText();
			if (ValidateOnTextInput)
				DoValidate();
		}
		// A delayed editor posts its text, if changed, when the user presses Enter or leaves it.
		void PostTypedText() {
			if (EditValuePostMode != PostMode.Delayed || textBox.Text == GetDisplayText(EditValue))
				return;
			PostText();
			UpdateText();
		}
		void PostText() {
			postingText = true;
			try {
				SetCurrentValue(EditValueProperty, ParseText(textBox.Text));
			}
			finally {
				postingText = false;
			}
		}
		protected override void OnEditValueChanged(object oldValue, object newValue) {
			base.OnEditValueChanged(oldValue, newValue);
			if (!postingText)
				UpdateText();
		}
		protected override void OnShowBorderChanged() {
			textBox.BorderThickness = new Thickness(ShowBorder ? 1 : 0);
		}
	}
	/// <summary>
	/// Its only buttons are the ones a subclass adds in AddButtons, while the library's ButtonEdit
	/// also takes buttons through its Buttons collection.
	/// </summary>
	public class ButtonEdit : TextEdit {
		protected override FrameworkElement CreateEditCore() {
			FrameworkElement text = base.CreateEditCore();
			ButtonsControl buttons = new ButtonsControl { Name = "PART_RightButtons" };
			DockPanel.SetDock(buttons, Dock.Right);
			AddButtons(buttons);
			DockPanel panel = new DockPanel();
			panel.Children.Add(buttons);
			panel.Children.Add(text);
			return panel;
		}
		protected virtual void AddButtons(ButtonsControl buttons) {
		}
		public bool IsTextEditable {
			get { return TextEditable; }
			set { TextEditable = value; }
		}
	}
	public class SpinEdit : ButtonEdit {
		string displayFormatString;
		public SpinEdit() {
			MinValue = decimal.MinValue;
			MaxValue = decimal.MaxValue;
		}
		public decimal MinValue { get; set; }
		public decimal MaxValue { get; set; }
		public string DisplayFormatString {
			get { return displayFormatString; }
			set {
				displayFormatString = value;
				UpdateText();
			}
		}
		protected override void AddButtons(ButtonsControl buttons) {
			RepeatButton up = new RepeatButton { Name = "PART_SpinUpButton", Content = "\u25B4", Focusable = false };
			up.Click += (sender, e) => Spin(1);
			RepeatButton down = new RepeatButton { Name = "PART_SpinDownButton", Content = "\u25BE", Focusable = false };
			down.Click += (sender, e) => Spin(-1);
			buttons.Items.Add(up);
			buttons.Items.Add(down);
		}
		/// <summary>
		/// Each click steps the value by exactly 1 in this stub, while the library's SpinEdit steps
		/// by its Increment property, which is 1 by default.
		/// </summary>
		void Spin(decimal delta) {
			decimal value;
			TryGetDecimal(Convert.ToString(EditValue, CultureInfo.CurrentCulture), out value);
			SetCurrentValue(EditValueProperty, Math.Min(MaxValue, Math.Max(MinValue, value + delta)));
		}
		static bool TryGetDecimal(string text, out decimal value) {
			string number = new string((text ?? string.Empty).Trim().TakeWhile(x => char.IsDigit(x) || "+-.,".IndexOf(x) >= 0).ToArray());
			return decimal.TryParse(number, NumberStyles.Number, CultureInfo.CurrentCulture, out value);
		}
		protected override string GetDisplayText(object value) {
			if (value == null || string.IsNullOrEmpty(DisplayFormatString))
				return base.GetDisplayText(value);
			return string.Format(CultureInfo.CurrentCulture, DisplayFormatString, value);
		}
		protected override object ParseText(string text) {
			decimal value;
			if (TryGetDecimal(text, out value))
				return Math.Min(MaxValue, Math.Max(MinValue, value));
			return text;
		}
	}
	public class CheckEdit : BaseEdit {
		public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckEdit),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((CheckEdit)d).OnIsCheckedChanged((bool?)e.NewValue)));
		CheckBox checkBox;
		protected override FrameworkElement CreateEditCore() {
			checkBox = new CheckBox();
			checkBox.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsChecked") { Source = this, Mode = BindingMode.TwoWay });
			return checkBox;
		}
		public bool? IsChecked {
			get { return (bool?)GetValue(IsCheckedProperty); }
			set { SetValue(IsCheckedProperty, value); }
		}
		public object Content {
			get { return checkBox.Content; }
			set { checkBox.Content = value; }
		}
		public event RoutedEventHandler Checked;
		public event RoutedEventHandler Unchecked;
		void OnIsCheckedChanged(bool? value) {
			SetCurrentValue(EditValueProperty, value);
			RoutedEventHandler handler = value == true ? Checked : value == false ? Unchecked : null;
			if (handler != null)
				handler(this, new RoutedEventArgs(null, this));
		}
		protected override void OnEditValueChanged(object oldValue, object newValue) {
			base.OnEditValueChanged(oldValue, newValue);
			// A text value ("TRUE", "False") is read as the boolean it names.
			bool value;
			SetCurrentValue(IsCheckedProperty, newValue is string && bool.TryParse((string)newValue, out value) ? value : newValue as bool?);
		}
	}
	public class PasswordBoxEdit : BaseEdit {
		PasswordBox passwordBox;
		bool postingPassword;
		protected override FrameworkElement CreateEditCore() {
			passwordBox = new PasswordBox();
			passwordBox.PasswordChanged += (sender, e) => {
				postingPassword = true;
				SetCurrentValue(EditValueProperty, passwordBox.Password);
				postingPassword = false;
			};
			return passwordBox;
		}
		protected override void OnEditValueChanged(object oldValue, object newValue) {
			base.OnEditValueChanged(oldValue, newValue);
			if (!postingPassword)
				passwordBox.Password = Convert.ToString(newValue, CultureInfo.CurrentCulture);
		}
	}
	public class TrackBarEdit : BaseEdit {
		Slider slider;
		bool postingValue;
		public double Minimum { get { return slider.Minimum; } set { slider.Minimum = value; } }
		public double Maximum { get { return slider.Maximum; } set { slider.Maximum = value; } }
		protected override FrameworkElement CreateEditCore() {
			slider = new Slider { Name = "PART_Thumb" };
			slider.ValueChanged += (sender, e) => {
				postingValue = true;
				SetCurrentValue(EditValueProperty, slider.Value);
				postingValue = false;
			};
			RangeEditBasePanel panel = new RangeEditBasePanel();
			panel.Children.Add(slider);
			return panel;
		}
		protected override void OnEditValueChanged(object oldValue, object newValue) {
			base.OnEditValueChanged(oldValue, newValue);
			if (!postingValue)
				slider.Value = Convert.ToDouble(newValue, CultureInfo.CurrentCulture);
		}
	}
}
