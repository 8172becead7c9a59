/*
 * Shows the worksheet's column names as a checked list and keeps the view model's
 * SubtotalColumnIndices equal to the checked columns. The constructor sets the DataContext so the
 * list binds to ColumnNames, then preselects the last column. Each edit rebuilds the indices from
 * the checked names and enables the parent dialog's OK button only while at least one column is
 * checked. The parent is found in OnApplyTemplate, after the constructor's preselection.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.Garsator.Core.Native;
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.SyvoRia.Forms;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    /// <summary>
    /// Checked list of the columns to subtotal in an <see cref="OutlineSubtotalViewModel"/>
    /// </summary>
    public partial class OutlineSubtotalControl : UserControl {
        OutlineSubtotalViewModel viewModel;
        /// <summary>
        /// Found by walking up the visual tree in OnApplyTemplate, and null until that runs.
        /// </summary>
        OutlineSubtotalDXDialog parent;
        /// <summary>
        /// Sets the view model as the DataContext and initializes the ListBoxEdit
        /// </summary>
        /// <param name="viewModel"></param>
        public OutlineSubtotalControl(OutlineSubtotalViewModel viewModel) {
            InitializeComponent();
            this.viewModel = viewModel;
            this.DataContext = viewModel;
            InitializeForm();
        }
        /// <summary>
        /// Initializes the ListBoxEdit with the last column selected
        /// </summary>
        private void InitializeForm() {
            // With four column names, lastIndex is 3, so the fourth column starts checked; with no
            // names it is -1.
            var lastIndex = viewModel.ColumnNames.Count - 1;
            lbColumnIndex.SelectedIndex = lastIndex;
            // Clearing first makes the indices hold exactly the preselected column, whatever the
            // view model held before.
            viewModel.SubtotalColumnIndices.Clear();
            viewModel.SubtotalColumnIndices.Add(lastIndex);
        }
        /// <summary>
        /// Transfers new selected values to viewModel
        /// Enables Ok Button if any column is selected
        /// </summary>
        private void OnEditValueChanged(object sender, EditValueChangedEventArgs e) {
            viewModel.SubtotalColumnIndices.Clear();
            // Positions are found by name with IndexOf, so a duplicated column name always maps to
            // its first position.
            var list = lbColumnIndex.ItemsSource as List<string>;
            foreach (string column in lbColumnIndex.SelectedItems) {
                viewModel.SubtotalColumnIndices.Add(list.IndexOf(column));
            }
            // Unchecking every column leaves Count at 0, which disables OK so a subtotal cannot be
            // confirmed with no columns.
            if (parent != null)
                parent.OkButton.IsEnabled = viewModel.SubtotalColumnIndices.Count > 0;
        }
        /// <summary>
        /// Initializes parent object
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            this.parent = LayoutHelper.FindParentObject<OutlineSubtotalDXDialog>(this);
        }
    }
}
