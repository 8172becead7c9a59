/* Stand-in for the engine's spreadsheet command: a command for one id on one control. It does the plain
   thing its id says where a subclass knows it, and reports that it ran, so that the control updates its UI;
   its state honours the behaviour option that governs its id. */
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.Utils.Commands;

namespace DevExpress.SyvoRia.Commands {
	public class SpreadsheetCommand : Command {
		// The behaviour option that governs a command: Disabled disables it, Hidden hides it.
		static readonly Dictionary<SpreadsheetCommandId, Func<SpreadsheetBehaviorOptions, DocumentCapability>> behaviors = new Dictionary<SpreadsheetCommandId, Func<SpreadsheetBehaviorOptions, DocumentCapability>> {
			{ SpreadsheetCommandId.InsertSheet, x => x.Worksheet.Insert },
			{ SpreadsheetCommandId.RemoveSheet, x => x.Worksheet.Delete },
			{ SpreadsheetCommandId.RenameSheet, x => x.Worksheet.Rename },
			{ SpreadsheetCommandId.HideSheet, x => x.Worksheet.Hide },
			{ SpreadsheetCommandId.UnhideSheet, x => x.Worksheet.Unhide },
			{ SpreadsheetCommandId.FormatTabColor, x => x.Worksheet.TabColor },
			{ SpreadsheetCommandId.InsertSheetRows, x => x.Row.Insert },
			{ SpreadsheetCommandId.RemoveSheetRows, x => x.Row.Delete },
			{ SpreadsheetCommandId.FormatRowHeight, x => x.Row.Resize },
			{ SpreadsheetCommandId.FormatAutoFitRowHeight, x => x.Row.AutoFit },
			{ SpreadsheetCommandId.HideRows, x => x.Row.Hide },
			{ SpreadsheetCommandId.UnhideRows, x => x.Row.Unhide },
			{ SpreadsheetCommandId.InsertSheetColumns, x => x.Column.Insert },
			{ SpreadsheetCommandId.RemoveSheetColumns, x => x.Column.Delete },
			{ SpreadsheetCommandId.FormatColumnWidth, x => x.Column.Resize },
			{ SpreadsheetCommandId.FormatDefaultColumnWidth, x => x.Column.Resize },
			{ SpreadsheetCommandId.FormatAutoFitColumnWidth, x => x.Column.AutoFit },
			{ SpreadsheetCommandId.HideColumns, x => x.Column.Hide },
			{ SpreadsheetCommandId.UnhideColumns, x => x.Column.Unhide },
			{ SpreadsheetCommandId.ArrangeBringForward, x => x.Drawing.ChangeZOrder },
			{ SpreadsheetCommandId.ArrangeBringForwardCommandGroup, x => x.Drawing.ChangeZOrder },
			{ SpreadsheetCommandId.ArrangeBringToFront, x => x.Drawing.ChangeZOrder },
			{ SpreadsheetCommandId.ArrangeSendBackward, x => x.Drawing.ChangeZOrder },
			{ SpreadsheetCommandId.ArrangeSendBackwardCommandGroup, x => x.Drawing.ChangeZOrder },
			{ SpreadsheetCommandId.ArrangeSendToBack, x => x.Drawing.ChangeZOrder },
			{ SpreadsheetCommandId.ReviewInsertComment, x => x.Comment.Insert },
			{ SpreadsheetCommandId.ReviewEditComment, x => x.Comment.Edit },
			{ SpreadsheetCommandId.ReviewDeleteComment, x => x.Comment.Delete },
			{ SpreadsheetCommandId.ReviewShowHideComment, x => x.Comment.ShowHide },
			{ SpreadsheetCommandId.GroupOutline, x => x.Group.Group },
			{ SpreadsheetCommandId.UngroupOutline, x => x.Group.Ungroup },
			{ SpreadsheetCommandId.HideDetail, x => x.Group.Collapse },
			{ SpreadsheetCommandId.ShowDetail, x => x.Group.Expand },
			{ SpreadsheetCommandId.OutlineSettingsCommand, x => x.Group.ChangeSettings },
			{ SpreadsheetCommandId.ReviewProtectSheet, x => x.Protection.ProtectSheet },
			{ SpreadsheetCommandId.ReviewUnprotectSheet, x => x.Protection.UnprotectSheet },
			{ SpreadsheetCommandId.ReviewProtectWorkbook, x => x.Protection.ProtectWorkbook },
			{ SpreadsheetCommandId.ReviewUnprotectWorkbook, x => x.Protection.UnprotectWorkbook },
			{ SpreadsheetCommandId.ReviewShowProtectedRangeManager, x => x.Protection.AllowUsersToEditRange }
		};
		readonly ISpreadsheetControl control;
		readonly SpreadsheetCommandId id;
		public SpreadsheetCommand(ISpreadsheetControl control, SpreadsheetCommandId id) {
			this.control = control;
			this.id = id;
		}
		public ISpreadsheetControl Control { get { return control; } }
		public SpreadsheetCommandId Id { get { return id; } }
		/// <summary>
		/// In this stub the caption is the id's name split before each capital that follows a
		/// non-capital, so FormatAutoFitRowHeight gives "Format Auto Fit Row Height"; the engine
		/// shows localized caption strings instead.
		/// </summary>
		public override string MenuCaption { get { return SplitWords(id.ToString()); } }
		/// <summary>
		/// This stub's description is only that caption with a full stop, where the engine has its
		/// own descriptive text for each command.
		/// </summary>
		public override string Description { get { return MenuCaption + "."; } }
		public DevExpress.Utils.Svg.SvgImage SvgImage {
			// Every command gets the same blank 16 by 16 picture here, unlike the engine, whose
			// commands carry their own icons.
			get { return new DevExpress.Utils.Svg.SvgImage(16, 16, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"16\" height=\"16\"/>"); }
		}
		public override void UpdateUIState(ICommandUIState state) {
			Func<SpreadsheetBehaviorOptions, DocumentCapability> behavior;
			DocumentCapability capability = behaviors.TryGetValue(id, out behavior) ? behavior(control.InnerControl.Options.Behavior) : DocumentCapability.Default;
			state.Enabled = control.InnerControl.DocumentModel != null && capability != DocumentCapability.Disabled;
			state.Visible = capability != DocumentCapability.Hidden;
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
