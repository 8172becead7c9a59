/*
 * Three ribbon commands that each store one value when built and run the base spreadsheet command
 * with that value. The first inserts a chosen function, the second inserts a defined name, and the
 * third sets the paper size. In each, ExecuteCommand drops the parameter it receives and passes
 * the stored value instead, so one instance always does the same thing.
 */
using System.Drawing.Printing;
using DevExpress.Garsator.Spreadsheet;

namespace DevExpress.SyvoRia.Commands {
    public class InsertFunctionSpreadsheetUICommand : SpreadsheetUICommand {
        readonly string functionName;
        public InsertFunctionSpreadsheetUICommand(string functionName) : base(SpreadsheetCommandId.FunctionsInsertSpecificFunction) {
            this.functionName = functionName;
        }

        /// <summary>
        /// Whatever the caller passes as parameter is ignored; the stored function name is what
        /// reaches the base command.
        /// </summary>
        protected internal override void ExecuteCommand(SpreadsheetControl control, SpreadsheetCommandId commandId, object parameter) {
            base.ExecuteCommand(control, commandId, functionName);
        }
    }

    public class InsertDefinedNameSpreadsheetUICommand : SpreadsheetUICommand {
        readonly string definedName;
        public InsertDefinedNameSpreadsheetUICommand(string definedName) : base(SpreadsheetCommandId.FormulasInsertDefinedName) {
            this.definedName = definedName;
        }

        protected internal override void ExecuteCommand(SpreadsheetControl control, SpreadsheetCommandId commandId, object parameter) {
            base.ExecuteCommand(control, commandId, definedName);
        }
    }

    public class ChangePaperKindSpreadsheetUICommand : SpreadsheetUICommand {
        readonly PaperKind paperKind;

        public ChangePaperKindSpreadsheetUICommand(PaperKind paperKind) : base(SpreadsheetCommandId.PageSetupSetPaperKind) {
            this.paperKind = paperKind;
        }

        /// <summary>
        /// An incoming parameter never changes the paper size; the value stored at construction is
        /// always used.
        /// </summary>
        protected internal override void ExecuteCommand(SpreadsheetControl control, SpreadsheetCommandId commandId, object parameter) {
            base.ExecuteCommand(control, commandId, paperKind);
        }
    }
}
