/*
 * Dialog shell for the pivot field grouping editor. It holds the shared view model and shows the
 * first two of its five dialog button slots.
 */
using System.Resources;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotGroupFieldDXDialog : CustomDXDialog {
        #region Fields
        PivotTableGroupFieldViewModel viewModel;
        #endregion
        public PivotGroupFieldDXDialog(string title,PivotTableGroupFieldViewModel viewModel)
            : base(title) {
            this.viewModel = viewModel;
        }
        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, false, false, false);
        }

        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            // Only in date grouping mode is OK bound to IsAnyTimeTypeSelected. The group field
            // control updates that flag as time types are picked, so OK is disabled while no time
            // type is selected.
            if (viewModel.IsGroupByDate) {
                Binding myBinding = new Binding();
                myBinding.Source = viewModel;
                myBinding.Path = new System.Windows.PropertyPath("IsAnyTimeTypeSelected");
                OkButton.SetBinding(IsEnabledProperty, myBinding);
            }
        }
    }
}
