/* Stand-in for the engine's spreadsheet command: a command for one id on one control. It does the plain
   thing its id says where a subclass knows it, and reports that it ran, so that the control updates its UI. */
using System.Text;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia.Commands {
	public class SpreadsheetCommand : Command {
		readonly ISpreadsheetControl control;
		readonly SpreadsheetCommandId id;
		public SpreadsheetCommand(ISpreadsheetControl control, SpreadsheetCommandId id) {
			this.control = control;
			this.id = id;
		}
		public ISpreadsheetControl Control { get { return control; } }
		public SpreadsheetCommandId Id { get { return id; } }
		public override string MenuCaption { get { return SplitWords(id.ToString()); } }
		public override string Description { get { return MenuCaption + "."; } }
		public DevExpress.Utils.Svg.SvgImage SvgImage {
			get { return new DevExpress.Utils.Svg.SvgImage(16, 16, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>"); }
		}
		public override void UpdateUIState(ICommandUIState state) {
			state.Enabled = control.InnerControl.DocumentModel != null;
			state.Visible = true;
		}
		public override void ForceExecute(ICommandUIState state) {
			ExecuteCore(state);
			control.InnerControl.RaiseUpdateUI();
		}
		protected virtual void ExecuteCore(ICommandUIState state) {
		}
		static string SplitWords(string name) {
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < name.Length; i++) {
				if (i > 0 && char.IsUpper(name[i]) && !char.IsUpper(name[i - 1]))
					result.Append(' ');
				result.Append(name[i]);
			}
			return result.ToString();
		}
	}
}
namespace DevExpress.SyvoRia.Commands {
	public class FileNewCommand : SpreadsheetCommand {
		public FileNewCommand(ISpreadsheetControl control)
			: base(control, SpreadsheetCommandId.FileNew) {
		}
		protected override void ExecuteCore(DevExpress.Utils.Commands.ICommandUIState state) {
			Control.InnerControl.CreateNewDocument();
		}
	}
}
namespace DevExpress.SyvoRia {
	public partial interface ISpreadsheetControl {
		DevExpress.SyvoRia.Commands.SpreadsheetCommand CreateCommand(DevExpress.SyvoRia.Commands.SpreadsheetCommandId id);
	}
}
