/*
 * Edits either the calculated fields or the calculated items of a pivot table, picking the mode
 * from the run-time type of the view model it receives. The constructor wires one mode's bindings
 * and handlers, then opens a transaction on the pivot table. Typing a name switches between
 * editing an existing entry (Modify and Delete available) and defining a new one (Add). Add,
 * Modify and Delete build pivot commands and, only when a command succeeds, update the view
 * model's flags and refresh the lists. Inserting a field or item appends its name to the formula.
 * The dialog class sets button visibilities and gives the Cancel button a localized caption.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System;
using System.Windows.Input;
using System.Windows.Data;
using System.Windows.Threading;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
    #region PivotTableCalculatedFieldAndItemControl

    public partial class PivotTableCalculatedFieldAndItemControl : UserControl
    {
        #region Fields

        /// <summary>
        /// The mode is decided by whether viewModelField is null; the handlers of each mode touch
        /// only their own field.
        /// </summary>
        PivotTableCalculatedFieldViewModel viewModelField;
        PivotTableCalculatedItemViewModel viewModelItem;

        #endregion

        #region Ctor
        public PivotTableCalculatedFieldAndItemControl(PivotTableCalculatedFieldItemViewModel viewModel)
        {
            this.InitializeComponent();
            this.DataContext = viewModel;
            // Any view model that is not a calculated-field view model goes down the item branch,
            // so viewModelItem is whatever the second cast yields.
            viewModelField = viewModel as PivotTableCalculatedFieldViewModel;
            if (viewModelField != null)
            {
                SetBindingsCalculatedField();
                SubscribeEventCalculatedField();
            }
            else
            {
                viewModelItem = viewModel as PivotTableCalculatedItemViewModel;

                SetBindingsCalculatedItem();
                SubscribeEventsCalculatedItem();
            }
            // Runs after the mode's bindings and handlers are in place, using the view model's
            // error handler.
            viewModel.PivotTable.BeginTransaction(viewModel.ErrorHandler);
        }
        #endregion

        #region Common methods
        /// <summary>
        /// Lets the shared helpers below work in either mode by returning whichever typed view
        /// model is set.
        /// </summary>
        PivotTableCalculatedFieldItemViewModel GetViewModel()
        {
            if (viewModelField != null)
                return viewModelField;
            return viewModelItem;
        }
        void OnBtnInsertFieldClick(object sender, RoutedEventArgs e)
        {
            SetFormulaField();
            SetFocusOnEdtFormula();
        }
        /// <summary>
        /// Raising the click through the dispatcher at Render priority runs it after the current
        /// input handling finishes, and it goes through every Click handler attached to the Insert
        /// Field button.
        /// </summary>
        void OnLbFieldsDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() => { btnInsertField.RaiseEvent(new RoutedEventArgs(Button.ClickEvent)); }));
        }
        /// <summary>
        /// The field list's edit value is bound to FieldName, so the entry selected there is the
        /// name SetFormulaField appends.
        /// </summary>
        void SetFieldBindings()
        {
            lbFields.ItemsSource = GetViewModel().FieldNameValues;
            Binding fieldNameBinding = new Binding();
            fieldNameBinding.Source = GetViewModel();
            fieldNameBinding.Path = new PropertyPath("FieldName");
            lbFields.SetBinding(BaseEdit.EditValueProperty, fieldNameBinding);
        }
        void SetFormulaField()
        {
            // A formula of "= 0", "= ", null or empty is reset to "=", so inserting field Sales
            // into "= 0" yields "= Sales" rather than "= 0 Sales".
            if (GetViewModel().Formula == "= 0" || GetViewModel().Formula == "= " || string.IsNullOrEmpty(GetViewModel().Formula))
                GetViewModel().Formula = "=";    
            string nameField = GetViewModel().FieldName;
            // A name the identifier check rejects is wrapped in single quotes, so a rejected name
            // X is inserted as 'X'.
            if (!WorkbookDataContext.IsValidIdentifier(nameField))
                nameField = "'" + nameField + "'";
            // The name is appended after a single space with no operator, so "= Sales*2" plus
            // field Qty becomes "= Sales*2 Qty".
            GetViewModel().Formula += " " + nameField;
        }
        void SetFocusOnEdtFormula()
        {
            edtFormula.Focus();
            // Puts the caret after the inserted name so typing continues at the end of the
            // formula.
            edtFormula.CaretIndex = edtFormula.Text.Length;
        }
        #endregion

        #region CalculatedField methods

        void SetBindingsCalculatedField()
        {
            SetNameBindings();
            SetFieldBindings();
        }
        /// <summary>
        /// Attaches handlers for calculated-field mode only; the item-mode handlers are never
        /// attached alongside these.
        /// </summary>
        void SubscribeEventCalculatedField()
        {
            btnAdd.Click += OnCalculatedFieldBtnAddClick;
            btnModify.Click += OnCalculatedFieldBtnModifyClick;
            btnDelete.Click += OnCalculatedFieldBtnDeleteClick;
            btnInsertField.Click += OnBtnInsertFieldClick;
            edtName.EditValueChanging += OnCalculatedFieldEdtNameChanging;
            edtFormula.EditValueChanging += OnCalculatedFieldEdtFormulaChanging;
            lbFields.MouseDoubleClick += OnLbFieldsDoubleClick;
        }
        void OnCalculatedFieldBtnAddClick(object sender, RoutedEventArgs e)
        {
            // Uses NewFieldName, which the name-changing handler fills when the typed name is not
            // an existing calculated field.
            PivotAddCalculatedFieldCommand command = new PivotAddCalculatedFieldCommand(viewModelField.PivotTable, viewModelField.NewFieldName, viewModelField.Formula, viewModelField.ErrorHandler);
            if (command.Execute())
            {
                // Takes the last entry of Fields as the field just added and puts it in the data
                // area.
                viewModelField.PivotTable.AddDataField(viewModelField.PivotTable.Fields.Count - 1, viewModelField.ErrorHandler);
                // The new entry now counts as existing: Modify is shown but stays disabled until
                // the formula is edited, and Delete is enabled.
                viewModelField.IsModifyVisible = true;
                viewModelField.IsModifyEnabled = false;
                viewModelField.IsDeleteEnabled = true;
                viewModelField.IsNewCalculatedFieldNeedsToAdd = false;
                // Lists are refreshed before CalculatedField is set, so the name editor's item
                // source already holds the new name when the binding selects it.
                UpdateCalculatedFieldsOnForm();
                viewModelField.CalculatedField = viewModelField.NewFieldName;
            }
        }
        void OnCalculatedFieldBtnModifyClick(object sender, RoutedEventArgs e)
        {
            // Finds the field's index by its name and replaces its expression with the current
            // formula; on success Modify is disabled again until the next formula edit.
            PivotUpdateCalculatedFieldExpressionCommand command = new PivotUpdateCalculatedFieldExpressionCommand(viewModelField.PivotTable, viewModelField.FindFieldIndex(viewModelField.CalculatedField), viewModelField.Formula, viewModelField.ErrorHandler);
            if (command.Execute())
            {
                viewModelField.IsModifyEnabled = false;
                viewModelField.IsCalculatedFieldNeedsToBeUpdated = false;
            }
        }
        void OnCalculatedFieldBtnDeleteClick(object sender, RoutedEventArgs e)
        {
            // Removal goes through the pivot cache rather than the pivot table; on success both
            // names are cleared and the form returns to the new-entry state.
            PivotRemoveCalculatedFieldCommand command = new PivotRemoveCalculatedFieldCommand(viewModelField.PivotTable.Cache, viewModelField.FindFieldIndex(viewModelField.CalculatedField), viewModelField.ErrorHandler);
            if (command.Execute())
            {
                viewModelField.CalculatedField = string.Empty;
                viewModelField.NewFieldName = string.Empty;
                viewModelField.IsModifyVisible = false;
                viewModelField.IsDeleteEnabled = false;
                UpdateCalculatedFieldsOnForm();
            }
        }
        /// <summary>
        /// Runs while the name editor's value is changing, so the decision uses the incoming value,
        /// not the committed one.
        /// </summary>
        void OnCalculatedFieldEdtNameChanging(object sender, EditValueChangingEventArgs e)
        {
            string currentValue = e.NewValue.ToString();
            if (IsCurrentNameEqualsWithCalculatedFields(currentValue))
            {
                // The formula handler is detached while CalculatedField is set, so any formula
                // change that setting triggers does not enable Modify or flag an update.
                edtFormula.EditValueChanging -= OnCalculatedFieldEdtFormulaChanging;
                viewModelField.CalculatedField = currentValue;
                viewModelField.IsModifyVisible = true;
                viewModelField.IsDeleteEnabled = true;
                edtFormula.EditValueChanging += OnCalculatedFieldEdtFormulaChanging;
            }
            else
            {
                // An unknown name means a new field: Modify is hidden, Delete disabled, and the
                // name is kept in NewFieldName for Add.
                viewModelField.IsModifyVisible = false;
                viewModelField.IsDeleteEnabled = false;
                viewModelField.IsNewCalculatedFieldNeedsToAdd = true;
                viewModelField.NewFieldName = currentValue;
            }
        }
        void OnCalculatedFieldEdtFormulaChanging(object sender, EditValueChangingEventArgs e)
        {
            // Formula edits only matter for an existing entry; for a new one the formula is just
            // read when Add is clicked.
            if (viewModelField.IsModifyVisible)
            {
                viewModelField.IsModifyEnabled = true;
                viewModelField.IsCalculatedFieldNeedsToBeUpdated = true;
            }
        }
        /// <summary>
        /// Uses string ==, an ordinal case-sensitive match, so "Profit" does not match an existing
        /// "profit".
        /// </summary>
        bool IsCurrentNameEqualsWithCalculatedFields(string value)
        {
            foreach (string calculatedField in viewModelField.CalculatedFieldsValues)
                if (calculatedField == value)
                    return true;
            return false;
        }
        /// <summary>
        /// Both tables are rebuilt and ItemsSource reassigned, so the name editor and field list
        /// read their value lists again after an add or delete.
        /// </summary>
        void UpdateCalculatedFieldsOnForm()
        {
            viewModelField.CalculatedFieldsTable = viewModelField.GetCalculatedFields();
            edtName.ItemsSource = viewModelField.CalculatedFieldsValues;
            viewModelField.FieldTable = viewModelField.PopulateFieldTable();
            lbFields.ItemsSource = viewModelField.FieldNameValues;
        }
        void SetNameBindings()
        {
            edtName.ItemsSource = viewModelField.CalculatedFieldsValues;
            Binding fieldNameBinding = new Binding();
            fieldNameBinding.Source = viewModelField;
            fieldNameBinding.Path = new PropertyPath("CalculatedField");
            edtName.SetBinding(BaseEdit.EditValueProperty, fieldNameBinding);
        }

        #endregion

        #region CalculatedItem methods

        /// <summary>
        /// The field list is bound first, then the name editor, the item list, and the Insert Item
        /// button's enabled state.
        /// </summary>
        void SetBindingsCalculatedItem()
        {
            SetFieldBindings();
            SetCalculatedItemNameBindings();
            SetItemBindings();
            SetBtnInsertItemBinding();
        }
        void SubscribeEventsCalculatedItem()
        {
            btnAdd.Click += OnCalculatedItemBtnAddClick;
            btnModify.Click += OnCalculatedItemBtnModifyClick;
            btnDelete.Click += OnCalculatedItemBtnDeleteClick;
            btnInsertField.Click += OnBtnInsertFieldClick;
            btnInsertItem.Click += OnBtnInsertItemClick;
            edtName.EditValueChanging += OnCalculatedItemEdtNameChanging;
            edtFormula.EditValueChanging += OnCalculatedItemEdtFormulaChanging;
            lbFields.MouseDoubleClick += OnLbFieldsDoubleClick;
            lbItems.MouseDoubleClick += OnLbItemsDoubleClick;
            // Lets the item list follow the field selected in the field list.
            viewModelItem.PropertyChanged += OnPropertyChanged;
        }
        void OnCalculatedItemBtnAddClick(object sender, EventArgs e)
        {
            // Adds the item to the field at SelectedFieldIndex under NewCalculatedItemName, which
            // the name-changing handler sets for unknown names.
            PivotAddCalculatedItemCommand command = new PivotAddCalculatedItemCommand(viewModelItem.PivotTable, viewModelItem.SelectedFieldIndex, viewModelItem.NewCalculatedItemName, viewModelItem.Formula, viewModelItem.ErrorHandler);
            if (command.Execute())
            {
                viewModelItem.IsModifyVisible = true;
                viewModelItem.IsModifyEnabled = false;
                viewModelItem.IsDeleteEnabled = true;
                viewModelItem.IsNewCalculatedItemNeedsToAdd = false;
                UpdateCalculatedItemsOnForm();
                viewModelItem.CalculatedItem = viewModelItem.NewCalculatedItemName;
            }
        }
        void OnCalculatedItemBtnModifyClick(object sender, EventArgs e)
        {
            // The current CalculatedItem name is looked up in CalculatedItemsTable to get the
            // value the update command takes.
            PivotUpdateCalculatedItemCommand command = new PivotUpdateCalculatedItemCommand(viewModelItem.PivotTable, viewModelItem.CalculatedItemsTable[viewModelItem.CalculatedItem], viewModelItem.Formula, viewModelItem.ErrorHandler);

            if (command.Execute())
            {
                viewModelItem.IsModifyEnabled = false;
                viewModelItem.IsCalculatedItemNeedsToBeUpdated = false;
            }
        }
        void OnCalculatedItemBtnDeleteClick(object sender, EventArgs e)
        {
            // Uses the same name lookup as Modify; removal goes through the pivot cache, and
            // success returns the form to the new-entry state.
            PivotRemoveCalculatedItemCommand command = new PivotRemoveCalculatedItemCommand(viewModelItem.PivotTable.Cache, viewModelItem.CalculatedItemsTable[viewModelItem.CalculatedItem], viewModelItem.ErrorHandler);
            if (command.Execute())
            {
                viewModelItem.CalculatedItem = string.Empty;
                viewModelItem.NewCalculatedItemName = string.Empty;
                viewModelItem.IsModifyVisible = false;
                viewModelItem.IsDeleteEnabled = false;
                UpdateCalculatedItemsOnForm();
            }
        }
        /// <summary>
        /// Mirrors the calculated-field name handler: an existing item name selects it with the
        /// formula handler detached, any other name prepares an Add.
        /// </summary>
        void OnCalculatedItemEdtNameChanging(object sender, EditValueChangingEventArgs e)
        {
            string currentValue = e.NewValue.ToString();
            if (IsCurrentNameEqualsWithCalculatedItems(currentValue))
            {
                edtFormula.EditValueChanging -= OnCalculatedItemEdtFormulaChanging;
                viewModelItem.CalculatedItem = currentValue;
                viewModelItem.IsModifyVisible = true;
                viewModelItem.IsDeleteEnabled = true;
                edtFormula.EditValueChanging += OnCalculatedItemEdtFormulaChanging;
            }
            else
            {
                viewModelItem.IsModifyVisible = false;
                viewModelItem.IsDeleteEnabled = false;
                viewModelItem.IsNewCalculatedItemNeedsToAdd = true;
                viewModelItem.NewCalculatedItemName = currentValue;
            }
        }
        void OnCalculatedItemEdtFormulaChanging(object sender, EditValueChangingEventArgs e)
        {
            if (viewModelItem.IsModifyVisible)
            {
                viewModelItem.IsModifyEnabled = true;
                viewModelItem.IsCalculatedItemNeedsToBeUpdated = true;
            }
        }
        /// <summary>
        /// Same flow as Insert Field, but appends the selected item name.
        /// </summary>
        void OnBtnInsertItemClick(object sender, EventArgs e)
        {
            SetFormulaItem();
            SetFocusOnEdtFormula();
        }
        void OnLbItemsDoubleClick(object sender, MouseButtonEventArgs e)
        {
            Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() => { btnInsertItem.RaiseEvent(new RoutedEventArgs(Button.ClickEvent)); }));
        }
        /// <summary>
        /// Only a FieldName change matters: the items are repopulated for Field and ItemName is
        /// cleared so no item of the previous field stays selected.
        /// </summary>
        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "FieldName")
            {
                viewModelItem.Items = viewModelItem.PopulateItemsList(viewModelItem.Field);
                viewModelItem.ItemName = null;
                // The item list is rebound because Items now refers to a new list.
                SetItemBindings();
            }
        }
        /// <summary>
        /// Follows the same reset and quoting rules as SetFormulaField, using ItemName.
        /// </summary>
        void SetFormulaItem()
        {
            if (viewModelItem.Formula == "= 0" || viewModelItem.Formula == "= " || string.IsNullOrEmpty(viewModelItem.Formula))
                viewModelItem.Formula = "=";
            string nameItem = viewModelItem.ItemName;
            if (!WorkbookDataContext.IsValidIdentifier(nameItem))
                nameItem = "'" + nameItem + "'";

            viewModelItem.Formula += " " + nameItem;
        }
        /// <summary>
        /// Case-sensitive exact match against the calculated item names, as in the field mode.
        /// </summary>
        bool IsCurrentNameEqualsWithCalculatedItems(string value)
        {
            foreach (string calculatedItem in viewModelItem.CalculatedItems)
                if (calculatedItem == value)
                    return true;
            return false;
        }
        /// <summary>
        /// Rebuilds the calculated-item table for the selected field, rebinds the name editor to
        /// it, and repopulates the item list for Field.
        /// </summary>
        void UpdateCalculatedItemsOnForm()
        {
            viewModelItem.CalculatedItemsTable = viewModelItem.PopulateCalculatedItemsTable(viewModelItem.SelectedFieldIndex);
            SetCalculatedItemNameBindings();

            viewModelItem.Items = viewModelItem.PopulateItemsList(viewModelItem.Field);
            SetItemBindings();
        }
        void SetCalculatedItemNameBindings()
        {
            edtName.ItemsSource = viewModelItem.CalculatedItems;
            Binding fieldNameBinding = new Binding();
            fieldNameBinding.Source = viewModelItem;
            fieldNameBinding.Path = new PropertyPath("CalculatedItem");
            edtName.SetBinding(BaseEdit.EditValueProperty, fieldNameBinding);
        }
        void SetItemBindings()
        {
            lbItems.ItemsSource = viewModelItem.Items;
            Binding itemNameBinding = new Binding();
            itemNameBinding.Source = viewModelItem;
            itemNameBinding.Path = new PropertyPath("ItemName");
            lbItems.SetBinding(BaseEdit.EditValueProperty, itemNameBinding);
        }
        /// <summary>
        /// OneWay, so the button's enabled state follows IsInsertItemEnabled and never writes back
        /// to the view model.
        /// </summary>
        void SetBtnInsertItemBinding()
        {
            Binding itemNameBinding = new Binding();
            itemNameBinding.Source = viewModelItem;
            itemNameBinding.Path = new PropertyPath("IsInsertItemEnabled");
            itemNameBinding.Mode = BindingMode.OneWay;
            itemNameBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            btnInsertItem.SetBinding(IsEnabledProperty, itemNameBinding);
        }
        #endregion
    }
    #endregion

    #region PivotCalculatedFieldAndItemDXDialog

    public class PivotCalculatedFieldAndItemDXDialog : CustomDXDialog
    {
        #region Ctor
        public PivotCalculatedFieldAndItemDXDialog(string title)
            : base(title)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Applies the base button setup first, then overrides the five visibility flags, turning
        /// on the first two and off the rest.
        /// </summary>
        protected override void ApplyDialogButtonProperty()
        {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, false, false, false);
        }
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Replaces the Cancel caption with the localized string whose id names the name
            // manager form's close button.
            SetupCancelButton(CancelButton, SpreadsheetControlStringId.Caption_NameManagerFormCloseButton);
        }
        void SetupCancelButton(Button button, SpreadsheetControlStringId stringId)
        {
            // The template may have no cancel button, in which case the caption is left alone.
            if (button == null)
                return;
            button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
        }
        #endregion
    }
    #endregion
}
