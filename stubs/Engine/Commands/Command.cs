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
		public virtual Image Image { get { return CreateGlyph(16); } }
		public virtual Image LargeImage { get { return CreateGlyph(32); } }
		protected internal string GlyphText { get { return string.IsNullOrEmpty(MenuCaption) ? "?" : MenuCaption.Substring(0, 1); } }
		Image CreateGlyph(int size) {
			Bitmap bitmap = new Bitmap(size, size);
			using (Graphics graphics = Graphics.FromImage(bitmap))
			using (Font font = new Font(FontFamily.GenericSansSerif, size * 0.6f, GraphicsUnit.Pixel)) {
				graphics.DrawRectangle(Pens.SteelBlue, 0, 0, size - 1, size - 1);
				StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
				graphics.DrawString(GlyphText, font, Brushes.SteelBlue, new RectangleF(0, 0, size, size), format);
			}
			return bitmap;
		}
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
