/*
 * Bar manager action that removes from its target every menu link whose item runs the spreadsheet
 * command with the given Id. When no target is found, it does nothing.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm.Native;
using System.Windows;
using DevExpress.Garsator.Bars;
using DevExpress.SyvoRia.Commands;

namespace DevExpress.Garsator.Spreadsheet.Menu {
	public class RemoveSpreadsheetCommandAction : RemoveBarItemLinkAction {
		public static readonly DependencyProperty IdProperty = DependencyProperty.Register("Id", typeof(SpreadsheetCommandId), typeof(RemoveSpreadsheetCommandAction));
		public SpreadsheetCommandId Id {
			get { return (SpreadsheetCommandId)GetValue(IdProperty); }
			set { SetValue(IdProperty, value); }
		}
		protected override void ExecuteCore(DependencyObject context) {
			ILinksHolder target = GetTarget(Target);
			if(target == null)
				return;
			// ToArray takes a snapshot first, so links can be removed without changing the
			// collection being enumerated.
			foreach(BarItemLinkBase item in target.Links.Where(x => CheckLink(x, Id)).ToArray())
				target.Links.Remove(item);
		}
		protected virtual bool CheckLink(BarItemLinkBase link, SpreadsheetCommandId ID) {
			// A null anywhere in the chain means no match, for example a link that isn't a
			// BarItemLink or a command that isn't a SpreadsheetUICommand.
			SpreadsheetUICommand command = (link as BarItemLink).With(x => x.Item).With(x => x.Command as SpreadsheetUICommand);
			if(command == null) return false;
			return command.CommandId == ID;
		}
	}
}
