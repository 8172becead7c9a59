/* Stand-in for the engine's commands of the sheet, row, column, view, outline, sort, paste special and table
   dialogs: each makes its dialog's view model and has the control show it; with them the plain commands
   whose model changes those dialogs show (hiding a sheet, sorting). */
using System.Collections.Generic;
using System.Linq;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		bool ShowColumnWidthForm(ColumnWidthViewModel viewModel);
		bool ShowRowHeightForm(RowHeightViewModel viewModel);
		bool ShowDefaultColumnWidthForm(DefaultColumnWidthViewModel viewModel);
		bool ShowRenameSheetForm(RenameSheetViewModel viewModel);
		bool ShowInsertSheetForm(InsertSheetViewModel viewModel);
		bool ShowMoveOrCopySheetForm(MoveOrCopySheetViewModel viewModel);
		bool ShowUnhideSheetForm(UnhideSheetViewModel viewModel);
		bool ShowSheetActivationForm(SheetActivationViewModel viewModel);
		bool ShowViewZoomForm(ViewZoomViewModel viewModel);
		bool ShowGroupForm(GroupViewModel viewModel);
		bool ShowOutlineSettingsForm(OutlineSettingsViewModel viewModel);
		bool ShowOutlineSubtotalForm(OutlineSubtotalViewModel viewModel);
		// Null when the sort is cancelled, else whether the selection is to be expanded.
		bool? ShowSortWarningForm();
		bool ShowPasteSpecialForm(PasteSpecialViewModel viewModel);
		bool ShowPasteSpecialLocalForm(PasteSpecialLocalViewModel viewModel);
		bool ShowInsertTableForm(InsertTableViewModel viewModel);
	}
}
namespace DevExpress.SyvoRia.Commands {
	#region Rows and columns
	public class FormatColumnWidthCommand : SpreadsheetCommand {
		public FormatColumnWidthCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatColumnWidth) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowColumnWidthForm(new ColumnWidthViewModel(Control));
		}
	}
	public class FormatRowHeightCommand : SpreadsheetCommand {
		public FormatRowHeightCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatRowHeight) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowRowHeightForm(new RowHeightViewModel(Control));
		}
	}
	public class FormatDefaultColumnWidthCommand : SpreadsheetCommand {
		public FormatDefaultColumnWidthCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FormatDefaultColumnWidth) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowDefaultColumnWidthForm(new DefaultColumnWidthViewModel(Control));
		}
	}
	#endregion
	#region Sheets
	public class RenameSheetCommand : SpreadsheetCommand {
		public RenameSheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.RenameSheet) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowRenameSheetForm(new RenameSheetViewModel(Control));
		}
	}
	public class InsertSheetCommand : SpreadsheetCommand {
		public InsertSheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.InsertSheet) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowInsertSheetForm(new InsertSheetViewModel(Control));
		}
	}
	public class MoveOrCopySheetCommand : SpreadsheetCommand {
		public MoveOrCopySheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.MoveOrCopySheet) {
		}
		// A chart sheet's tab follows the worksheets': it has no place among them to move to.
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled &= Control.InnerControl.DocumentModel.ActiveChartsheet == null;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowMoveOrCopySheetForm(new MoveOrCopySheetViewModel(Control));
		}
	}
	// The last visible sheet stays visible; the next visible sheet becomes active. A chart sheet is not hidden.
	public class HideSheetCommand : SpreadsheetCommand {
		public HideSheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.HideSheet) {
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled &= Control.InnerControl.DocumentModel.ActiveChartsheet == null && Control.InnerControl.DocumentModel.Sheets.Count(x => !x.Hidden) > 1;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			DocumentModel documentModel = Control.InnerControl.DocumentModel;
			documentModel.ActiveSheet.Hidden = true;
			documentModel.ActiveSheetIndex = documentModel.Sheets.IndexOf(documentModel.Sheets.First(x => !x.Hidden));
		}
	}
	public class UnhideSheetCommand : SpreadsheetCommand {
		public UnhideSheetCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.UnhideSheet) {
		}
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Enabled &= Control.InnerControl.DocumentModel.Sheets.Any(x => x.Hidden);
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowUnhideSheetForm(new UnhideSheetViewModel(Control));
		}
	}
	#endregion
	#region View and outline
	public class ViewZoomCommand : SpreadsheetCommand {
		public ViewZoomCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ViewZoom) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowViewZoomForm(new ViewZoomViewModel(Control));
		}
	}
	public class GroupOutlineCommand : SpreadsheetCommand {
		public GroupOutlineCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.GroupOutline) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowGroupForm(new GroupViewModel(Control, false));
		}
	}
	public class UngroupOutlineCommand : SpreadsheetCommand {
		public UngroupOutlineCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.UngroupOutline) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowGroupForm(new GroupViewModel(Control, true));
		}
	}
	public class OutlineSettingsCommand : SpreadsheetCommand {
		public OutlineSettingsCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.OutlineSettingsCommand) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowOutlineSettingsForm(new OutlineSettingsViewModel(Control));
		}
	}
	public class SubtotalCommand : SpreadsheetCommand {
		public SubtotalCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.Subtotal) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowOutlineSubtotalForm(new OutlineSubtotalViewModel(Control));
		}
	}
	#endregion
	#region Sort
	// Sorts the rows of the selection by its first column: numbers first, then texts, then empty cells. When a
	// single column is selected next to other data, the user is asked whether the sort takes that data along.
	public abstract class SortCommandBase : SpreadsheetCommand {
		readonly bool descending;
		protected SortCommandBase(ISpreadsheetControl control, SpreadsheetCommandId id, bool descending)
			: base(control, id) {
			this.descending = descending;
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Worksheet sheet = Control.InnerControl.DocumentModel.ActiveSheet;
			CellRange range = sheet.Selection.ActiveRange;
			int first = range.TopLeft.Column, last = range.BottomRight.Column;
			if (first == last && (HasData(sheet, range, first - 1) || HasData(sheet, range, last + 1))) {
				bool? expand = Control.ShowSortWarningForm();
				if (expand == null)
					return;
				while (expand.Value && HasData(sheet, range, first - 1))
					first--;
				while (expand.Value && HasData(sheet, range, last + 1))
					last++;
			}
			List<VariantValue[]> rows = new List<VariantValue[]>();
			for (int row = range.TopLeft.Row; row <= range.BottomRight.Row; row++) {
				VariantValue[] values = new VariantValue[last - first + 1];
				for (int column = first; column <= last; column++) {
					ICell cell = sheet.TryGetCell(column, row);
					values[column - first] = cell != null ? cell.Value : VariantValue.Empty;
				}
				rows.Add(values);
			}
			int keyColumn = range.TopLeft.Column - first;
			rows.Sort((x, y) => Compare(x[keyColumn], y[keyColumn]));
			for (int row = 0; row < rows.Count; row++)
				for (int column = first; column <= last; column++)
					if (!rows[row][column - first].IsEmpty || sheet.TryGetCell(column, range.TopLeft.Row + row) != null)
						sheet.GetCell(column, range.TopLeft.Row + row).Value = rows[row][column - first];
		}
		int Compare(VariantValue x, VariantValue y) {
			if (x.IsEmpty || y.IsEmpty)
				return (x.IsEmpty ? 1 : 0) - (y.IsEmpty ? 1 : 0);
			bool xNumber = x.Type == VariantValueType.Numeric, yNumber = y.Type == VariantValueType.Numeric;
			int result = xNumber && yNumber ? x.NumericValue.CompareTo(y.NumericValue) : xNumber != yNumber ? (xNumber ? -1 : 1) : string.Compare(ToText(x), ToText(y), System.StringComparison.CurrentCultureIgnoreCase);
			return descending ? -result : result;
		}
		static string ToText(VariantValue value) {
			return value.Type == VariantValueType.Boolean ? value.BooleanValue.ToString() : value.InlineTextValue;
		}
		static bool HasData(Worksheet sheet, CellRange range, int column) {
			for (int row = range.TopLeft.Row; column >= 0 && row <= range.BottomRight.Row; row++) {
				ICell cell = sheet.TryGetCell(column, row);
				if (cell != null && !cell.Value.IsEmpty)
					return true;
			}
			return false;
		}
	}
	public class DataSortAscendingCommand : SortCommandBase {
		public DataSortAscendingCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.DataSortAscending, false) {
		}
	}
	public class DataSortDescendingCommand : SortCommandBase {
		public DataSortDescendingCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.DataSortDescending, true) {
		}
	}
	#endregion
	#region Paste special and tables
	// A range copied in the workbook is pasted with the workbook's options, anything else from the clipboard's formats.
	public class ShowPasteSpecialFormCommand : SpreadsheetCommand {
		public ShowPasteSpecialFormCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ShowPasteSpecialForm) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			if (Control.InnerControl.DocumentModel.CopiedRange != null)
				Control.ShowPasteSpecialLocalForm(new PasteSpecialLocalViewModel(Control));
			else
				Control.ShowPasteSpecialForm(new PasteSpecialViewModel(Control));
		}
	}
	public class InsertTableCommand : SpreadsheetCommand {
		public InsertTableCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.InsertTable) {
		}
		protected override void ExecuteCore(ICommandUIState state) {
			Control.ShowInsertTableForm(new InsertTableViewModel(Control));
		}
	}
	#endregion
}
