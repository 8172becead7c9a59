/* Stand-in for the engine's dialog contracts that are not view models: the forms a view model drives,
   the formula bar, the reference-edit view model and the choices the dialogs share. */
using DevExpress.SyvoRia.Internal;

namespace DevExpress.SyvoRia.Forms {
	public enum FormatCellsFormInitialTabPage {
		TabNumber,
		TabAlignment,
		TabFont,
		TabBorder,
		TabFill,
		TabProtection
	}
	public enum ConditionalFormattingCellsBasedOnValuesType {
		Formatvalues2Point,
		Formatvalues3Point,
		DataBar,
		IconSets
	}
	public class ConditionalFormattingRuleSource {
		public ConditionalFormattingRuleSource(string caption, int sheetIndex) {
			Caption = caption;
			SheetIndex = sheetIndex;
		}
		public string Caption { get; private set; }
		public int SheetIndex { get; private set; }
		public override string ToString() {
			return Caption;
		}
	}
	public interface IReferenceEditViewModel {
		ISpreadsheetControl Control { get; }
	}
	public class ReferenceEditViewModel : IReferenceEditViewModel {
		readonly ISpreadsheetControl control;
		public ReferenceEditViewModel(ISpreadsheetControl control) {
			this.control = control;
		}
		public ISpreadsheetControl Control { get { return control; } }
	}
	public interface IFormulaBarControl {
		ICellInplaceEditor InplaceEditor { get; }
	}
	public interface ISortOptionsForm {
		void Show();
		void Update(PivotTableMoreSortOptionsViewModel viewModel);
	}
	public interface IConditionalFormattingDataBarForm {
		void Show();
		void Update(ConditionalFormattingDataBarNegativeValueAndAxisViewModel viewModel);
	}
}
