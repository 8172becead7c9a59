/* Stand-in for the framework's dialog window and message box (DevExpress.Garsator.Core): a plain
 * Window that shows its Content above a footer of the Yes, No, OK and Cancel buttons it asks for; OK is
 * the default button and Cancel the cancel button. */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace DevExpress.Garsator.Core {
	public enum DialogButtons {
		Ok = 0,
		OkCancel = 1,
		YesNoCancel = 3,
		YesNo = 4
	}
	public class DXDialog : Window {
		static readonly ControlTemplate template = CreateTemplate();
		DialogButtons buttons;
		MessageBoxResult result;
		bool closingByButton;
		public DXDialog(string title) : this(title, DialogButtons.OkCancel) {
		}
		public DXDialog(string title, DialogButtons buttons) {
			Title = title;
			this.buttons = buttons;
			SizeToContent = SizeToContent.WidthAndHeight;
			WindowStartupLocation = WindowStartupLocation.CenterOwner;
			ShowInTaskbar = false;
			Template = template;
		}
		public Button OkButton { get; private set; }
		public Button CancelButton { get; private set; }
		public Button YesButton { get; private set; }
		public Button NoButton { get; private set; }
		protected Panel Footer { get; private set; }
		static ControlTemplate CreateTemplate() {
			FrameworkElementFactory grid = new FrameworkElementFactory(typeof(DialogGrid));
			FrameworkElementFactory decorator = new FrameworkElementFactory(typeof(AdornerDecorator));
			decorator.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
			grid.AppendChild(decorator);
			FrameworkElementFactory footer = new FrameworkElementFactory(typeof(StackPanel), "PART_Footer");
			footer.SetValue(Grid.RowProperty, 1);
			footer.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
			footer.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
			footer.SetValue(FrameworkElement.MarginProperty, new Thickness(12));
			grid.AppendChild(footer);
			FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
			border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
			border.AppendChild(grid);
			return new ControlTemplate(typeof(DXDialog)) { VisualTree = border };
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			Footer = (Panel)GetTemplateChild("PART_Footer");
			YesButton = AddButton("Yes", true, MessageBoxResult.Yes);
			NoButton = AddButton("No", false, MessageBoxResult.No);
			OkButton = AddButton("OK", true, MessageBoxResult.OK);
			CancelButton = AddButton("Cancel", false, MessageBoxResult.Cancel);
			ApplyDialogButtonProperty();
		}
		Button AddButton(string caption, bool? dialogResult, MessageBoxResult messageBoxResult) {
			Button button = new Button { Content = caption, MinWidth = 75, Margin = new Thickness(6, 0, 0, 0), IsDefault = messageBoxResult == MessageBoxResult.OK, IsCancel = messageBoxResult == MessageBoxResult.Cancel };
			button.Click += (sender, e) => {
				closingByButton = true;
				try {
					OnButtonClick(dialogResult, messageBoxResult);
				}
				finally {
					closingByButton = false;
				}
			};
			Footer.Children.Add(button);
			return button;
		}
		protected virtual void ApplyDialogButtonProperty() {
			bool yesNo = buttons == DialogButtons.YesNo || buttons == DialogButtons.YesNoCancel;
			SetButtonVisibilities(!yesNo, buttons != DialogButtons.Ok && buttons != DialogButtons.YesNo, yesNo, yesNo, false);
		}
		// No dialog buttons value holds an Apply button, so none is shown.
		protected void SetButtonVisibilities(bool ok, bool cancel, bool yes, bool no, bool apply) {
			OkButton.Visibility = ok ? Visibility.Visible : Visibility.Collapsed;
			CancelButton.Visibility = cancel ? Visibility.Visible : Visibility.Collapsed;
			YesButton.Visibility = yes ? Visibility.Visible : Visibility.Collapsed;
			NoButton.Visibility = no ? Visibility.Visible : Visibility.Collapsed;
		}
		protected virtual void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {
			this.result = messageBoxResult;
			if (result.HasValue)
				DialogResult = result;
		}
		public MessageBoxResult ShowDialog(MessageBoxButton button) {
			buttons = (DialogButtons)button;
			result = MessageBoxResult.None;
			if (Footer != null)
				ApplyDialogButtonProperty();
			ShowDialog();
			return result;
		}
		protected override void OnClosing(CancelEventArgs e) {
			base.OnClosing(e);
			if (!e.Cancel && !closingByButton)
				OnClose();
		}
		protected virtual void OnClose() {
			result = MessageBoxResult.Cancel;
		}
	}
	class DialogGrid : Grid {
		public DialogGrid() {
			RowDefinitions.Add(new RowDefinition());
			RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		}
	}
	public static class DXMessageBox {
		/// <summary>
		/// This stub passes the call straight to the system WPF MessageBox, whereas the framework's
		/// DXMessageBox shows its own themed window.
		/// </summary>
		public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon) {
			return MessageBox.Show(messageBoxText, caption, button, icon);
		}
	}
}
