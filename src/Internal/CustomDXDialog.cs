/*
 * A DXDialog base whose DialogResult lives in a private field when the dialog is not modal, and
 * which can swap the standard footer for its own grid. Subclasses opt in by overriding IsModal and
 * HasCustomFooter. OnApplyTemplate builds the custom footer, and only after that does
 * InitializeButtons place one extra button on the left and OK and Cancel on the right. Loading
 * sets up automation for the close button.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using DevExpress.Garsator;
	using DevExpress.Garsator.Core;
	using DevExpress.Garsator.Spreadsheet.Automation;
	using DevExpress.Garsator.Spreadsheet.Localization;
	#region CustomDXDialog
	public class CustomDXDialog : DXDialog {
		bool? dialogResult = null;
		Grid footerGrid = null;
		public CustomDXDialog(string title) : base(title) {
			Loaded += OnLoaded;
		}
		public CustomDXDialog(string title, DevExpress.Garsator.Core.DialogButtons dialogButtons) : base(title, dialogButtons) {
			Loaded += OnLoaded;
		}
		public virtual bool IsModal { get { return true; } }
		public virtual bool HasCustomFooter { get { return false; } }
		/// <summary>
		/// Modal dialogs pass the value through to the base property, while non-modal ones keep it
		/// in the dialogResult field.
		/// </summary>
		public bool? DialogResult {
			get {
				if (IsModal)
					return base.DialogResult;
				else
					return dialogResult;
			}
			set {
				if (IsModal)
					base.DialogResult = value;
				else
					dialogResult = value;
			}
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			AutomationHelper.SetupUIElement(this, "PART_CloseButton", SpreadsheetControlStringId.Caption_NameManagerFormCloseButton);
		}
		/// <summary>
		/// With a custom footer, this must run after OnApplyTemplate, because footerGrid stays null
		/// until then.
		/// </summary>
		internal void SetFooterVisibility(Visibility visibility) {
			if (HasCustomFooter) {
				footerGrid.Visibility = visibility;
			}
			else {
				Footer.Visibility = visibility;
			}
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			InitializeFooter();
		}
		void InitializeFooter() {
			if (!HasCustomFooter)
				return;
			// The standard Footer has to sit inside a Grid, because its parent is cast with "as"
			// and then used directly.
			Grid parentGrid = Footer.Parent as Grid;
			// Clearing Footer detaches OK and Cancel, so InitializeButtons can later give them a
			// new parent. The new grid goes into row 1 with a margin of 12.
			Footer.Children.Clear();
			parentGrid.Children.Remove(Footer);
			footerGrid = new Grid();
			footerGrid.Margin = new Thickness(12);
			footerGrid.SetValue(Grid.RowProperty, 1);
			if (!parentGrid.Children.Contains(footerGrid))
				parentGrid.Children.Add(footerGrid);
		}
		/// <summary>
		/// This does nothing until the custom footer exists. The extra button is aligned left and
		/// the OK and Cancel panel right in the same grid cell, so they share one row.
		/// </summary>
		protected void InitializeButtons(Button button) {
			if (!HasCustomFooter || footerGrid == null)
				return;
			button.HorizontalAlignment = HorizontalAlignment.Left;
			button.Margin = new Thickness(0);
			StackPanel buttonsPanel = new StackPanel();
			buttonsPanel.Orientation = Orientation.Horizontal;
			buttonsPanel.HorizontalAlignment = HorizontalAlignment.Right;
			buttonsPanel.Children.Add(OkButton);
			buttonsPanel.Children.Add(CancelButton);
			footerGrid.Children.Add(button);
			footerGrid.Children.Add(buttonsPanel);
		}
	}
	#endregion
}
