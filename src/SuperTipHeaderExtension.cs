/*
 * Markup extensions that build tooltip header text for a command and append the shortcut keys
 * assigned to it. Each one acts as its own one-way converter. The bound value is the control: its
 * keyboard handler supplies the keys, and subclasses supply the caption from the command's menu
 * caption, a spreadsheet string or an Office string. The finished header then passes through
 * BarItemCaptionConverter.RemoveShortcuts.
 */
#region using
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Office;
using DevExpress.Office.Internal;
using DevExpress.Office.Localization;
using DevExpress.Utils.Commands;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Localization;
using Keys = System.Windows.Forms.Keys;
#endregion
namespace DevExpress.Garsator.Spreadsheet {
	public abstract class SuperTipHeaderExtensionBase : MarkupExtension, IValueConverter {
		readonly SpreadsheetCommandId commandId;
		readonly BarItemCaptionConverter captionConverter;
		protected SuperTipHeaderExtensionBase(int commandId) {
			this.commandId = new SpreadsheetCommandId(commandId);
			this.captionConverter = new BarItemCaptionConverter();
		}
		/// <summary>
		/// Exposes the wrapped id so that subclasses can create the same command that the keys are
		/// looked up for.
		/// </summary>
		protected SpreadsheetCommandId CommandId { get { return commandId; } }
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return this;
		}
		protected abstract string GetCaption(object value);
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			// Keys stay None when the value is not a command-aware control or has no keyboard
			// handler. The header is then the bare caption.
			Keys keys = Keys.None;
			ICommandAwareControl<SpreadsheetCommandId> spreadsheetControl = value as ICommandAwareControl<SpreadsheetCommandId>;
			if (spreadsheetControl != null && spreadsheetControl.KeyboardHandler != null)
				keys = spreadsheetControl.KeyboardHandler.GetKeys(commandId);
			// The caption comes from the same bound value, though some subclasses ignore it.
			string caption = GetCaption(value);
			string keysString = KeysConverter.ToString(keys);
			// Example: caption "Copy" with a keys string "Ctrl+C" gives "Copy (Ctrl+C)". An empty
			// keys string leaves just "Copy".
			string text = string.IsNullOrEmpty(keysString) ? caption : string.Format("{0} ({1})", caption, keysString);
			// RemoveShortcuts runs after the keys are appended, so it acts on the whole header.
			return captionConverter.RemoveShortcuts(text);
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			// Conversion is one-way only.
			throw new NotSupportedException();
		}
	}
	public class SpreadsheetMenuSuperTipHeaderExtension : SuperTipHeaderExtensionBase {
		public SpreadsheetMenuSuperTipHeaderExtension(int commandId)
			: base(commandId) {
		}
		protected override string GetCaption(object value) {
			SpreadsheetControl spreadsheetControl = value as SpreadsheetControl;
			// A command-aware control that is not a SpreadsheetControl gets an empty caption here,
			// while the base still appends its keys, giving a header such as " (K)".
			if (spreadsheetControl == null) return string.Empty;
			// A new command is created for every header, and its menu caption is used.
			return spreadsheetControl.CreateCommand(CommandId).MenuCaption;
		}
	}
	public class SpreadsheetSuperTipHeaderExtension : SuperTipHeaderExtensionBase {
		readonly SyvoRiaStringId stringId;
		public SpreadsheetSuperTipHeaderExtension(int commandId, SyvoRiaStringId stringId)
			: base(commandId) {
			this.stringId = stringId;
		}
		protected override string GetCaption(object value) {
			// The value is ignored: the caption is fixed by the string id, and only the keys come
			// from the bound control.
			return SyvoRiaLocalizer.GetString(stringId);
		}
	}
	public class OfficeSuperTipHeaderExtension : SuperTipHeaderExtensionBase {
		readonly OfficeStringId stringId;
		public OfficeSuperTipHeaderExtension(int commandId, OfficeStringId stringId)
			: base(commandId) {
			this.stringId = stringId;
		}
		protected override string GetCaption(object value) {
			// The caption comes from OfficeLocalizer for the fixed id, and the bound control only
			// supplies the keys.
			return OfficeLocalizer.GetString(stringId);
		}
	}
}
