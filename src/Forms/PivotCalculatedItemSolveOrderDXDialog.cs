/*
 * Shows a dialog for reordering and deleting a pivot table's calculated items. It reuses the four
 * standard dialog buttons as Move Up, Move Down, Delete and Close. The constructor begins a
 * transaction on the pivot table and keeps the list box from the supplied control. OnApplyTemplate
 * then sets the button captions, binds the list and the button states to the view model, and wires
 * the click handlers. Each move or delete runs a pivot cache command on the view model's
 * CalculatedItemIndex, reloads the item names from the pivot table, rebinds the list and sets a
 * selection again.
 */
using System;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Services;
using Binding = System.Windows.Data.Binding;
using PropertyPath = System.Windows.PropertyPath;
using RoutedEventArgs = System.Windows.RoutedEventArgs;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotCalculatedItemSolveOrderDXDialog : CustomDXDialog {
        #region Fields
        /// <summary>
        /// Shared with the list and buttons through bindings: CalculatedItem is the bound
        /// selection, CalculatedItemIndex is the position passed to both commands, and the
        /// MoveUpEnabled, MoveDownEnabled and DeleteEnabled flags drive the buttons.
        /// </summary>
        PivotTableCalculatedItemSolveOrderViewModel viewModel;
        ListBoxEdit lbCalculatedItems;
        #endregion

        public PivotCalculatedItemSolveOrderDXDialog(String title, PivotTableCalculatedItemSolveOrderControl control, PivotTableCalculatedItemSolveOrderViewModel viewModel)
            : base(title) {
            this.viewModel = viewModel;
            this.lbCalculatedItems = control.lbCalculatedItems;
            // Begun here, before the template is applied and before any move or delete command can
            // run; errors go to the view model's error handler.
            this.viewModel.PivotTable.BeginTransaction(viewModel.ErrorHandler);
        }

        #region DialogButton mapping
        /// <summary>
        /// Yes, No, OK and Cancel are reused as Move Up, Move Down, Delete and Close; OnButtonClick
        /// below relies on this same mapping.
        /// </summary>
        Button MoveUpButton { get { return YesButton; } }
        Button MoveDownButton { get { return NoButton; } }
        Button DeleteButton { get { return OkButton; } }
        Button CloseButton { get { return CancelButton; } }
        #endregion

        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, true, true, true);
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            SetupButton(MoveUpButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveUpButton);
            SetupButton(MoveDownButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderMoveDownButton);
            // Clears the cancel role from the No button, so pressing Escape does not trigger Move
            // Down.
            MoveDownButton.IsCancel = false;
            SetupButton(DeleteButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderDeleteButton);
            SetupButton(CloseButton, SpreadsheetControlStringId.Caption_PivotTableCalculatedItemSolveOrderCloseButton);
            // Runs after the captions are set, so the bindings and handlers attach to the same
            // button instances that SetupButton has just configured.
            SetBindings();
            SubscribeEvents();
        }

        protected override void OnButtonClick(Boolean? result, System.Windows.MessageBoxResult messageBoxResult) {
            // For Yes, No and OK the button only takes focus and the base handler is not reached;
            // their actual work happens in the Click handlers. Any other result, such as the one
            // from Close, falls through to the base.
            if (messageBoxResult == System.Windows.MessageBoxResult.Yes && MoveUpButton != null)
                MoveUpButton.Focus();
            else if (messageBoxResult == System.Windows.MessageBoxResult.No && MoveDownButton != null)
                MoveDownButton.Focus();
            else if (messageBoxResult == System.Windows.MessageBoxResult.OK && DeleteButton != null)
                DeleteButton.Focus();
            else
                base.OnButtonClick(result, messageBoxResult);
        }

        void SetBindings() {
            SetCalculatedItemsBindings();
            MoveUpButtonBinding();
            MoveDownButtonBinding();
            DeleteButtonBinding();
        }

        void SubscribeEvents() {
            MoveUpButton.Click += MoveUpButton_Click;
            MoveDownButton.Click += MoveDownButton_Click;
            DeleteButton.Click += DeleteButton_Click;
        }

        void SetupButton(Button button, SpreadsheetControlStringId stringId) {
            if (button == null)
                return;
            button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
        }

        void MoveUpButton_Click(object sender, RoutedEventArgs e) {
            // Offset -1 moves the item one place up; MoveDownButton_Click passes +1 instead.
            MoveCalculatedItemCore(viewModel.CalculatedItem, -1);
        }

        void MoveDownButton_Click(object sender, RoutedEventArgs e) {
            MoveCalculatedItemCore(viewModel.CalculatedItem, 1);
        }

        void DeleteButton_Click(object sender, RoutedEventArgs e) {
            DeleteCalculatedItemCore();
        }

        /// <summary>
        /// Points the list box at the view model's items, reloads the names from the pivot table
        /// and binds SelectedItem to CalculatedItem again. Runs when the template is applied and
        /// after every move or delete.
        /// </summary>
        void SetCalculatedItemsBindings() {
            this.lbCalculatedItems.ItemsSource = viewModel.CalculatedItems;
            viewModel.CalculatedItems = viewModel.GetCalculatedItems(viewModel.PivotTable);
            CalculatedItemBinding();
        }

        /// <summary>
        /// Moves the item at CalculatedItemIndex by offset, rebuilds the list and keeps the moved
        /// item selected. Example: with index 2 selected, Move Up runs the command with offset -1,
        /// reloads the names, restores selectedItem as the bound name, and sets SelectedIndex to 2
        /// + (-1) = 1, where the item now sits.
        /// </summary>
        void MoveCalculatedItemCore(String selectedItem, Int32 offset) {
            Int32 selectedIndex = lbCalculatedItems.SelectedIndex;
            new PivotMoveCalculatedItemCommand(viewModel.PivotTable.Cache, viewModel.CalculatedItemIndex, offset, viewModel.ErrorHandler).Execute();
            // Both properties are reset to null before the reload, so the new list and the
            // restored name are each assigned as fresh values.
            viewModel.CalculatedItems = null;
            viewModel.CalculatedItem = null;
            viewModel.CalculatedItems = viewModel.GetCalculatedItems(viewModel.PivotTable);
            viewModel.CalculatedItem = selectedItem;
            SetCalculatedItemsBindings();
            lbCalculatedItems.SelectedIndex = selectedIndex + offset;
        }

        /// <summary>
        /// Removes the item at CalculatedItemIndex and then selects the one before it. Example:
        /// deleting index 2 selects the item now at index 1. Deleting index 0 selects the new first
        /// item, or leaves nothing selected if the list is now empty.
        /// </summary>
        void DeleteCalculatedItemCore() {
            Int32 selectedIndex = lbCalculatedItems.SelectedIndex;
            new PivotRemoveCalculatedItemCommand(viewModel.PivotTable.Cache, viewModel.CalculatedItemIndex, viewModel.ErrorHandler).Execute();
            viewModel.CalculatedItems = null;
            viewModel.CalculatedItem = null;
            viewModel.CalculatedItems = viewModel.GetCalculatedItems(viewModel.PivotTable);
            SetCalculatedItemsBindings();
            if (selectedIndex != 0)
                viewModel.CalculatedItem = viewModel.CalculatedItems[selectedIndex - 1];
            else if (viewModel.CalculatedItems.Count > 0)
                viewModel.CalculatedItem = viewModel.CalculatedItems[0];
        }

        /// <summary>
        /// Binds the list's SelectedItem to CalculatedItem; the delete code picks the new selection
        /// by setting that property.
        /// </summary>
        void CalculatedItemBinding() {
            Binding myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("CalculatedItem");
            this.lbCalculatedItems.SetBinding(ListBoxEdit.SelectedItemProperty, myBinding);
        }
        /// <summary>
        /// Move Up, Move Down and Delete are enabled through this binding and the two below, which
        /// read MoveUpEnabled, MoveDownEnabled and DeleteEnabled.
        /// </summary>
        void MoveUpButtonBinding() {
            Binding myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("MoveUpEnabled");
            this.MoveUpButton.SetBinding(System.Windows.UIElement.IsEnabledProperty, myBinding);
        }

        void MoveDownButtonBinding() {
            Binding myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("MoveDownEnabled");
            this.MoveDownButton.SetBinding(System.Windows.UIElement.IsEnabledProperty, myBinding);
        }
        void DeleteButtonBinding() {
            Binding myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("DeleteEnabled");
            this.DeleteButton.SetBinding(System.Windows.UIElement.IsEnabledProperty, myBinding);
        }
    }
}
