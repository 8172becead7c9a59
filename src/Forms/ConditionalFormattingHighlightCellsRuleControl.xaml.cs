/*
 * Dialog content for highlight rules and text rules. Both constructors run one setup, which binds
 * the view model, sizes the style editor to fit its style names, and makes the value box a formula
 * reference editor tied to the spreadsheet control.
 */
using System.Windows;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using DevExpress.Office.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingHighlightCellsRuleControl : ReferenceEditBaseControl {
		public ConditionalFormattingHighlightCellsRuleControl(ConditionalFormattingHighlightCellsRuleViewModel viewModel) : base(viewModel) {
			Initialize(viewModel);
		}
		public ConditionalFormattingHighlightCellsRuleControl(ConditionalFormattingTextRuleViewModel viewModel) : base(viewModel) {
			Initialize(viewModel);
		}
		void Initialize(ConditionalFormattingViewModelBase viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			WidthMeasurer.SetDesiredWidth(edtStyle, viewModel.Styles);
			edtValue.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(edtValue, PositionType.Formula, "=", false, false);
			Loaded += OnLoaded;
		}
		/// <summary>
		/// Focus waits for Loaded because the editor cannot take focus before it is in the visual
		/// tree.
		/// </summary>
		void OnLoaded(object sender, RoutedEventArgs e) {
			edtValue.Focus();
		}


	}
}
