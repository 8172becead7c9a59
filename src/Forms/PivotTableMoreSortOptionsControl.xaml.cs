/*
 * Hosts a reference editor linked to the view model's spreadsheet control and set up for area
 * references, so the user can enter or pick a cell range for the more-sort-options view model.
 */
using System.Windows.Controls;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class PivotTableMoreSortOptionsControl : ReferenceEditBaseControl {

        #region Fields
        PivotTableMoreSortOptionsViewModel viewModel;
        #endregion
        public PivotTableMoreSortOptionsControl(PivotTableMoreSortOptionsViewModel viewModel)
            : base(viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
            this.viewModel = viewModel;
            this.edtReference.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(edtReference, PositionType.Area, null, false, false);
        }

        /// <summary>
        /// Parses the reference text against the document model's data context and stores its first
        /// area as Selection; if parsing fails, Selection becomes null.
        /// </summary>
        void OnReferenceChanged(object sender, DevExpress.Garsator.Editors.EditValueChangedEventArgs e) {
            DocumentModel model = viewModel.Control.InnerControl.DocumentModel;
            CellRangeBase range = CellRangeBase.TryParse(e.NewValue.ToString(), model.DataContext);
            viewModel.Selection = range != null ? range.GetAreaByIndex(0) : null;
        }
    }
}
