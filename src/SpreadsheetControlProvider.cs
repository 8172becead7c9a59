/*
 * A collapsed element whose SpreadsheetControl dependency property can be set or bound in XAML.
 * Assigning a control makes that control refresh its UI state at once.
 */
using DevExpress.Garsator.Spreadsheet;
using DevExpress.Garsator.Spreadsheet.Internal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using DevExpress.Garsator.Utils;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetControlProvider : FrameworkElement {
		public static readonly DependencyProperty SpreadsheetControlProperty =
			DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), typeof(SpreadsheetControlProvider),
			new FrameworkPropertyMetadata(OnSpreadsheetControlChanged));
		#region Properties
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		#endregion
		public SpreadsheetControlProvider() {
			// Collapsed so it takes no layout space.
			this.Visibility = Visibility.Collapsed;
		}
		protected static void OnSpreadsheetControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			if (d is SpreadsheetControlProvider) {
				((SpreadsheetControlProvider)d).OnSpreadsheetControlChanged((SpreadsheetControl)e.OldValue, (SpreadsheetControl)e.NewValue);
			}
		}
		protected internal virtual void OnSpreadsheetControlChanged(SpreadsheetControl oldValue, SpreadsheetControl newValue) {
			// Only a newly assigned control is refreshed. The old control and a cleared value get
			// no call.
			if (newValue != null) {
				newValue.InnerControl.RaiseUpdateUI();
			}
		}
	}
}
