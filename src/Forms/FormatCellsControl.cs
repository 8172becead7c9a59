/*
 * Hosts the format-cells tabs, and the constructor's view model decides what they show. A
 * FormatCellsViewModel shows every page, then measures the alignment drop-downs and prepares the
 * fill page after the data context is set. A PivotTableNumberFormatViewModel collapses every tab
 * except the number page.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatCellsControl : UserControl {
		public FormatCellsControl(FormatCellsViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			formatCellsAlignmentControl.MeasureComboBoxes(viewModel);
			formatCellsFillControl.InitializePatternStyleControl();
			formatCellsFillControl.ConvertFillSolidPatternStyle();
		}
		public FormatCellsControl(PivotTableNumberFormatViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			InitializeTabs();
		}
		void InitializeTabs() {
			tabAlignment.Visibility = Visibility.Collapsed;
			tabFont.Visibility = Visibility.Collapsed;
			tabBorder.Visibility = Visibility.Collapsed;
			tabFill.Visibility = Visibility.Collapsed;
			tabProtection.Visibility = Visibility.Collapsed;
		}
		/// <summary>
		/// The number page is checked first, and if it fails the alignment editors are not
		/// validated.
		/// </summary>
		public bool ValidateEditors() {
			return formatCellsNumberControl.ValidateEditors() && formatCellsAlignmentControl.ValidateEditors();
		}
	}
}
