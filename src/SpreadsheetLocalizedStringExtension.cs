/*
 * XAML markup extensions that turn a string id into localized text. The spreadsheet variant passes
 * the caption through BarItemCaptionConverter.RemoveShortcuts unless RemoveShortcuts is set to
 * false. The Office variant always does so, with one converter per extension instance.
 */
#region using
using System;
using System.Windows.Markup;
using DevExpress.Office.Internal;
using DevExpress.Office.Localization;
using DevExpress.SyvoRia.Localization;
#endregion
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetLocalizedStringExtension : MarkupExtension {
		readonly SyvoRiaStringId stringId;
		public SpreadsheetLocalizedStringExtension(SyvoRiaStringId stringId) {
			this.stringId = stringId;
			// Stripping is the default, so markup has to set RemoveShortcuts to false to get the
			// raw localized caption.
			RemoveShortcuts = true;
		}
		public bool RemoveShortcuts { get; set; }
		/// <summary>
		/// The string is looked up each time ProvideValue runs, so it follows the localizer that is
		/// active then.
		/// </summary>
		public override object ProvideValue(IServiceProvider serviceProvider) {
			string caption = SyvoRiaLocalizer.GetString(stringId);
			if (!RemoveShortcuts)
				return caption;
			// A new converter is made on every call, unlike the Office variant, which keeps one
			// per instance.
			return new BarItemCaptionConverter().RemoveShortcuts(caption);
		}
	}
	public class OfficeLocalizedStringExtension : MarkupExtension {
		readonly OfficeStringId stringId;
		readonly BarItemCaptionConverter captionConverter;
		public OfficeLocalizedStringExtension(OfficeStringId stringId) {
			this.stringId = stringId;
			this.captionConverter = new BarItemCaptionConverter();
		}
		public override object ProvideValue(IServiceProvider serviceProvider) {
			return captionConverter.RemoveShortcuts(OfficeLocalizer.GetString(stringId));
		}
	}
}
