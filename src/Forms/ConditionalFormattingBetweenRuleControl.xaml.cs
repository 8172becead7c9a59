/*
 * Holds two reference editors for a low and a high bound, plus a style picker sized to the view
 * model's styles. Both editors point at the same spreadsheet control, and the low bound receives
 * focus once the view has loaded.
 */
using DevExpress.Office.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Forms.Strings;
using DevExpress.SyvoRia.Model;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingBetweenRuleControl : ReferenceEditBaseControl {
		public ConditionalFormattingBetweenRuleControl(ConditionalFormattingBetweenRuleViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			WidthMeasurer.SetDesiredWidth(this.edtStyle, viewModel.Styles);
			this.edtLowValue.SpreadsheetControl = viewModel.Control;
			// Both bounds use the "=" prefix and omit the sheet name, unlike the single-range
			// views.
			SetUpReferenceEditor(this.edtLowValue, PositionType.Left, "=", false, false);
			this.edtHighValue.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(this.edtHighValue, PositionType.Left, "=", false, false);
			this.Loaded += new RoutedEventHandler(OnLoaded);
		}
		/// <summary>
		/// Focus goes to the low bound, the first of the pair.
		/// </summary>
		void OnLoaded(object sender, RoutedEventArgs e) {
			this.edtLowValue.Focus();
		}
	}
}
