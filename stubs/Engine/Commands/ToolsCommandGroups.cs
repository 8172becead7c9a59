/* Stand-in for the engine's tool category commands: each is visible only while its object is selected on the
   sheet shown, a chart sheet too (a chart, a picture, any drawing object), or holds the active cell of the
   worksheet shown (a table, a pivot table), so that the ribbon shows that category's tools only then. */
using DevExpress.SyvoRia.Model;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia.Commands {
	public abstract class ToolsCommandGroupBase : SpreadsheetCommand {
		protected ToolsCommandGroupBase(ISpreadsheetControl control, SpreadsheetCommandId id)
			: base(control, id) {
		}
		protected SheetViewSelectionBase Selection { get { return Control.InnerControl.DocumentModel.GetActiveSheetCore().Selection; } }
		protected abstract bool HasObject { get; }
		public override void UpdateUIState(ICommandUIState state) {
			base.UpdateUIState(state);
			state.Visible = state.Visible && HasObject;
		}
	}
	public class ToolsChartCommandGroup : ToolsCommandGroupBase {
		public ToolsChartCommandGroup(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ToolsChartCommandGroup) {
		}
		protected override bool HasObject { get { return Selection.SelectedChart != null; } }
	}
	public class ToolsPictureCommandGroup : ToolsCommandGroupBase {
		public ToolsPictureCommandGroup(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ToolsPictureCommandGroup) {
		}
		protected override bool HasObject { get { return Selection.SelectedDrawingIndexes.Count > 0 && Selection.Sheet.DrawingObjects[Selection.SelectedDrawingIndexes[0]] is Picture; } }
	}
	public class ToolsDrawingCommandGroup : ToolsCommandGroupBase {
		public ToolsDrawingCommandGroup(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ToolsDrawingCommandGroup) {
		}
		protected override bool HasObject { get { return Selection.SelectedDrawingIndexes.Count > 0; } }
	}
	public class TableToolsCommandGroup : ToolsCommandGroupBase {
		public TableToolsCommandGroup(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.TableToolsCommandGroup) {
		}
		protected override bool HasObject { get { return Selection.Sheet is Worksheet && ((Worksheet)Selection.Sheet).TryGetActiveTableBase() is Table; } }
	}
	public class ToolsPivotTableCommandGroup : ToolsCommandGroupBase {
		public ToolsPivotTableCommandGroup(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.ToolsPivotTableCommandGroup) {
		}
		protected override bool HasObject { get { return Selection.Sheet is Worksheet && ((Worksheet)Selection.Sheet).TryGetActiveTableBase() is PivotTable; } }
	}
}
