/*
 * Modeless dialog for the extra pivot sort options, showing two of its dialog button slots. Once
 * it has closed, it shows the view model's sort options form again.
 */
using System;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Model;
using DevExpress.Garsator.Editors;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotTableMoreSortOptionsDXDialog : ModelessDXDialog {
        PivotTableMoreSortOptionsViewModel viewModel;

        public PivotTableMoreSortOptionsDXDialog(String title, PivotTableMoreSortOptionsViewModel viewModel): base(title) {
            this.viewModel = viewModel;
            
        }

        void SubscribeEvents() {
            this.Closed += OnPivotTableMoreSortOptionsDialogClosed;
        }
        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, false, false, false);
        }
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // Hooks Closed once the template has been applied, so reopening the sort options form
            // is tied to this dialog's close.
            SubscribeEvents();
        }
        /// <summary>
        /// However the dialog closes, the sort options form held by the view model is shown again.
        /// </summary>
        void OnPivotTableMoreSortOptionsDialogClosed(object sender, EventArgs e) {
            viewModel.SortOptionsForm.Show();
        }
    }
}
