/*
 * A pivot-field settings dialog whose Yes button opens the number-format form instead of closing
 * the dialog. It holds a number-format view model and either a field-settings or a
 * data-field-settings view model, with the field-settings one checked first. When the template is
 * applied, the button gets its localized caption and is hidden for fields whose shared items are
 * semi-mixed. A click on it runs the number-format command and writes the chosen index back into
 * whichever settings view model is in use, while the dialog stays open.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public class PivotFieldsNumberFormatDXDialog : CustomDXDialog {
        PivotTableNumberFormatViewModel viewModelNF;
        FieldSettingsPivotTableViewModel viewModelFS;
        DataFieldSettingsPivotTableViewModel viewModelDFS;

        public PivotFieldsNumberFormatDXDialog(string title, PivotTableNumberFormatViewModel viewModelNF, FieldSettingsPivotTableViewModel viewModelFS, DataFieldSettingsPivotTableViewModel viewModelDFS) : base(title) {
            this.viewModelNF = viewModelNF;
            this.viewModelFS = viewModelFS;
            this.viewModelDFS = viewModelDFS;
        }

        public override bool HasCustomFooter { get { return true; } }

        /// <summary>
        /// The dialog's Yes button is reused as the number-format button, so every check for a Yes
        /// result below means this button was pressed.
        /// </summary>
        Button NumberFormatButton { get { return YesButton; } }

        /// <summary>
        /// Looks up the cache field by the field-settings FieldIndex, so it can only be read when
        /// viewModelFS is not null.
        /// </summary>
        DevExpress.SyvoRia.Model.IPivotCacheField pivotCacheField { get { return viewModelFS.PivotTable.Cache.CacheFields[viewModelFS.FieldIndex]; } }

        protected override void ApplyDialogButtonProperty() {
            base.ApplyDialogButtonProperty();
            SetButtonVisibilities(true, true, true, false, false);
        }

        /// <summary>
        /// The caption is set first, then visibility, then the shared button setup, and all three
        /// steps act on the same Yes button.
        /// </summary>
        public override void OnApplyTemplate() {
            base.OnApplyTemplate();
            SetupButton(NumberFormatButton, SpreadsheetControlStringId.Caption_PivotTableFieldsNumberFormat);
            InitializeBtnNumberFormat();
            InitializeButtons(NumberFormatButton);
        }

        void SetupButton(Button button, SpreadsheetControlStringId stringId) {
            if(button == null)
                return;
            button.Content = GarsatorSpreadsheetLocalizer.GetString(stringId);
        }

        /// <summary>
        /// Data-field settings (viewModelFS null) always leave the button visible. Hidden rather
        /// than Collapsed keeps the button's space in the footer.
        /// </summary>
        void InitializeBtnNumberFormat() {
            if(viewModelFS != null)
                NumberFormatButton.Visibility = pivotCacheField.SharedItems.ContainsSemiMixedTypes ? Visibility.Hidden : Visibility.Visible;
        }

        /// <summary>
        /// A Yes click returns before the base handler runs, so the dialog does not close. Other
        /// results go to the base handler.
        /// </summary>
        protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult) {
            if(messageBoxResult == MessageBoxResult.Yes && NumberFormatButton != null) {
                // Field settings take priority; when viewModelFS is null the code uses
                // viewModelDFS and assumes it is not null.
                if(viewModelFS != null)
                    viewModelFS.NumberFormatIndex = ShowPivotTableNumberFormatForm(viewModelNF.Control, viewModelFS.NumberFormatIndex);
                else
                    viewModelDFS.NumberFormatIndex = ShowPivotTableNumberFormatForm(viewModelNF.Control, viewModelDFS.NumberFormatIndex);
                return;
            }
            base.OnButtonClick(result, messageBoxResult);
        }

        /// <summary>
        /// The command starts from the current index. Whatever index the command holds after
        /// Execute is written back, even if the form was left without a change.
        /// </summary>
        int ShowPivotTableNumberFormatForm(DevExpress.SyvoRia.ISpreadsheetControl control, int numberFormatIndex) {
            PivotTableNumberFormatCommand pivotTableNumberFormatCommand = new PivotTableNumberFormatCommand(control, numberFormatIndex);
            pivotTableNumberFormatCommand.Execute();
            return pivotTableNumberFormatCommand.NumberFormatIndex;
        }
    }
}
