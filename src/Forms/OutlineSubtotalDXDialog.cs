/*
 * Dialog window for the subtotal feature that turns the base dialog's No button into a Remove All
 * button. Once the template is applied, the button gets its localized caption and a click handler
 * that calls RemoveAll on the shared view model. ApplyDialogButtonProperty sets which of the base
 * dialog's buttons are visible. The view model is passed in through the constructor and is the
 * same one the subtotal column list edits.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.Garsator.Spreadsheet.Internal;
    using DevExpress.Garsator.Spreadsheet.Localization;
    using DevExpress.SyvoRia.Forms;
    using System.Windows;
    using System.Windows.Controls;
    /// <summary>
    /// Implements Dialog Window for auto subtotal function
    /// </summary>
    public class OutlineSubtotalDXDialog : CustomDXDialog {
        /// <summary>
        /// Stores the view model that the Remove All button acts on
        /// </summary>
        /// <param name="title"></param>
        /// <param name="viewModel"></param>
        public OutlineSubtotalDXDialog(string title, OutlineSubtotalViewModel viewModel) : base(title) {
            this.viewModel = viewModel;
        }
        /// <summary>
        /// Defines RemoveAllButton
        /// </summary>
        Button RemoveAllButton {
            // No separate button is created; the template's NoButton is reused, so it is null
            // until the template is applied.
            get { return this.NoButton; }
        }
        OutlineSubtotalViewModel viewModel;
        /// <summary>
        /// Subscribes events to local handlers
        /// </summary>
        void SubscribeEvents() {
            // Runs from OnApplyTemplate, after the button exists, so the handler is attached to
            // the template's button.
            RemoveAllButton.Click += RemoveAllButton_Click;
        }
        /// <summary>
        /// Sets up Button Visibilities
        /// </summary>
        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            this.SetButtonVisibilities(true, true, false, true, false);
        }
        /// <summary>
        /// Sets up Button and subscribes to events
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // The caption is set before the handler is attached, and both need the template
            // applied by the base call.
            SetupButton(RemoveAllButton, SpreadsheetControlStringId.Caption_OutlineSubtotalFormRemoveAll);
            SubscribeEvents();
        }
        /// <summary>
        /// Sets the button's caption.
        /// </summary>
        void SetupButton(Button button, SpreadsheetControlStringId stringId) {
            // When the template supplies no button, the caption step returns without changing
            // anything.
            if (button == null) return;
            button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
        }
        /// <summary>
        /// Calls viewModel.RemoveAll() function (see <see cref="OutlineSubtotalViewModel"/>)
        /// </summary>
        void RemoveAllButton_Click(object sender, RoutedEventArgs e) {
            // Acts on the same view model instance the constructor received.
            viewModel.RemoveAll();
        }
    }
}
