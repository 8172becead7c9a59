/*
 * Markup extensions that serve as their own one-way value converters. Used in XAML, they return
 * themselves. In a binding whose source is a SpreadsheetControl, they create the command for a
 * fixed id and return one of its texts. Subclasses choose which text: the menu caption or the
 * description.
 */
#region using
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Office.Internal;
using DevExpress.Utils.Commands;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Localization;
using KeysX = System.Windows.Forms.Keys;
#endregion
namespace DevExpress.Garsator.Spreadsheet {
	public abstract class SpreadsheetMenuItemExtensionBase : MarkupExtension, IValueConverter {
		readonly SpreadsheetCommandId commandId;
		/// <summary>
		/// The raw int is wrapped in a SpreadsheetCommandId once and reused for every conversion.
		/// </summary>
		protected SpreadsheetMenuItemExtensionBase(int commandId) {
			this.commandId = new SpreadsheetCommandId(commandId);
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			// Returning the instance itself lets the extension be used as a binding's Converter.
			return this;
		}
		protected abstract string GetValue(SpreadsheetCommand command);
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			SpreadsheetControl spreadsheetControl = value as SpreadsheetControl;
			// A null or non-SpreadsheetControl value gives an empty string rather than an
			// exception.
			if (spreadsheetControl == null) return string.Empty;
			// A new command object is created on every conversion.
			return GetValue(spreadsheetControl.CreateCommand(commandId));
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			// Only source-to-target binding is supported, so a two-way binding fails here.
			throw new NotSupportedException();
		}
	}
	public class SpreadsheetMenuCaptionExtension : SpreadsheetMenuItemExtensionBase {
		public SpreadsheetMenuCaptionExtension(int commandId) : base(commandId) { }
		protected override string GetValue(SpreadsheetCommand command) {
			return command.MenuCaption;
		}
	}
	public class SpreadsheetMenuDescriptionExtension : SpreadsheetMenuItemExtensionBase {
		public SpreadsheetMenuDescriptionExtension(int commandId) : base(commandId) { }
		protected override string GetValue(SpreadsheetCommand command) {
			return command.Description;
		}
	}
}
