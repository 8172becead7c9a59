/* Stand-in for the engine's command base (DevExpress.Utils.Commands): commands, their UI state and the keyboard handler. */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Commands {
	public interface ICommandUIState {
		object EditValue { get; set; }
		bool Checked { get; set; }
		bool Enabled { get; set; }
		bool Visible { get; set; }
	}
	public class DefaultCommandUIState : ICommandUIState {
		public DefaultCommandUIState() {
			Enabled = true;
			Visible = true;
		}
		public object EditValue { get; set; }
		public bool Checked { get; set; }
		public bool Enabled { get; set; }
		public bool Visible { get; set; }
	}
	public abstract class Command {
		public abstract string MenuCaption { get; }
		public abstract string Description { get; }
		// The command images are missing art: blank placeholders of their size.
		public virtual Image Image { get { return new Bitmap(16, 16); } }
		public virtual Image LargeImage { get { return new Bitmap(32, 32); } }
		public virtual bool CanExecute() {
			ICommandUIState state = CreateDefaultCommandUIState();
			UpdateUIState(state);
			return state.Enabled && state.Visible;
		}
		public void Execute() {
			ICommandUIState state = CreateDefaultCommandUIState();
			UpdateUIState(state);
			if (state.Enabled && state.Visible)
				ForceExecute(state);
		}
		public abstract void ForceExecute(ICommandUIState state);
		public virtual ICommandUIState CreateDefaultCommandUIState() {
			return new DefaultCommandUIState();
		}
		public abstract void UpdateUIState(ICommandUIState state);
	}
	public interface ICommandAwareControl<T> where T : struct {
		KeyboardHandler<T> KeyboardHandler { get; }
	}
	public class KeyboardHandler<T> where T : struct {
		readonly Dictionary<Keys, T> commands = new Dictionary<Keys, T>();
		public void RegisterKeyCommand(Keys keys, T commandId) {
			commands[keys] = commandId;
		}
		public bool TryGetCommand(Keys keys, out T commandId) {
			return commands.TryGetValue(keys, out commandId);
		}
		public Keys GetKeys(T commandId) {
			foreach (KeyValuePair<Keys, T> pair in commands)
				if (pair.Value.Equals(commandId))
					return pair.Key;
			return Keys.None;
		}
	}
}
