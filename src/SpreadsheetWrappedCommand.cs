/*
 * Adapts a spreadsheet command, created once from the control by its id, to the WPF ICommand
 * interface. CanExecute and Execute ignore their parameter and delegate to that command.
 */
using System;
using System.Windows.Input;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Commands;
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetWrappedCommand : ICommand {
		SpreadsheetControl control;
		public SpreadsheetWrappedCommand(SpreadsheetControl control, SpreadsheetCommandId id) {
			this.control = control;
			Id = id;
			// With a null control no command is created, Command stays null and the wrapper can't execute.
			if(control != null) {
				Command = control.CreateCommand(id);
			}
		}
		public SpreadsheetCommandId Id { get; private set; }
		SpreadsheetCommand Command { get; set; }
		#region ICommand Members
		public bool CanExecute(object parameter) {
			return Command != null && Command.CanExecute();
		}
		/// <summary>
		/// The empty accessors drop every subscription, so listeners are never told when
		/// availability changes.
		/// </summary>
		public event EventHandler CanExecuteChanged { add { } remove { } }
		public void Execute(object parameter) {
			if(Command != null)
				Command.Execute();
		}
		#endregion
	}
}
