/*
 * Gives UI parts the names and help texts that assistive tools read: a named part of an element's
 * template gets the localized strings of its ids, or an element gets the text it is passed.
 */
using System.Windows;
using System.Windows.Automation;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Automation {
	public static class AutomationHelper {
		public static void SetupUIElement(FrameworkElement element, string partName, SpreadsheetControlStringId name, SpreadsheetControlStringId description) {
			FrameworkElement part = LayoutHelper.FindElementByName(element, partName);
			if (part == null)
				return;
			AutomationProperties.SetName(part, GarsatorSpreadsheetLocalizer.GetString(name));
			AutomationProperties.SetHelpText(part, GarsatorSpreadsheetLocalizer.GetString(description));
		}
		public static void SetupUIElement(FrameworkElement element, string partName, SpreadsheetControlStringId name) {
			FrameworkElement part = LayoutHelper.FindElementByName(element, partName);
			if (part != null)
				AutomationProperties.SetName(part, GarsatorSpreadsheetLocalizer.GetString(name));
		}
		public static void SetupUIElement(DependencyObject element, string text) {
			AutomationProperties.SetName(element, text);
		}
	}
}
