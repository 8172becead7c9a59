/*
 * XAML object that pairs a spreadsheet menu type with a list of bar manager actions to apply to
 * that menu. ContentProperty lets child elements placed in markup go straight into Customizations.
 */
using System.Windows;
using System.Collections.ObjectModel;
using System.Windows.Markup;
using DevExpress.Garsator.Bars;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Utils;
using DevExpress.Garsator.Bars.Native;

namespace DevExpress.Garsator.Spreadsheet.Menu {
	[ContentProperty("Customizations")]
	public class SpreadsheetMenuCustomization : DependencyObject {
		public static readonly DependencyProperty MenuTypeProperty;
		public static readonly DependencyProperty CustomizationsProperty;
		static SpreadsheetMenuCustomization() {
			// MenuType is nullable and starts as null.
			MenuTypeProperty = DependencyProperty.Register("MenuType", typeof(SpreadsheetMenuType?), typeof(SpreadsheetMenuCustomization), new FrameworkPropertyMetadata(null));
			CustomizationsProperty = DependencyProperty.Register("Customizations", typeof(ObservableCollection<IBarManagerControllerAction>), typeof(SpreadsheetMenuCustomization));
		}
		public SpreadsheetMenuCustomization() {
			// The property is registered without a default, so each instance gets its own
			// collection here; a default value in the metadata would be one collection shared by
			// every instance.
			Customizations = new ObservableCollection<IBarManagerControllerAction>();
		}
		public SpreadsheetMenuType? MenuType {
			get { return (SpreadsheetMenuType?)GetValue(MenuTypeProperty); }
			set { SetValue(MenuTypeProperty, value); }
		}
		public ObservableCollection<IBarManagerControllerAction> Customizations {
			get { return (ObservableCollection<IBarManagerControllerAction>)GetValue(CustomizationsProperty); }
			set { SetValue(CustomizationsProperty, value); }
		}
	}
}
