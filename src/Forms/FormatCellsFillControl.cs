/*
 * The Fill page of the format-cells dialogs: the background color, the pattern color and style,
 * and the Fill Effects dialog for a gradient. A solid fill shows as the background color with no
 * pattern.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatCellsFillControl : UserControl {
		public FormatCellsFillControl() {
			InitializeComponent();
		}
		FormatCellsViewModel ViewModel { get { return (FormatCellsViewModel)DataContext; } }
		public void InitializePatternStyleControl() {
			edtPatternStyle.ItemsSource = Enum.GetValues(typeof(XlPatternType));
		}
		public void ConvertFillSolidPatternStyle() {
			if (ViewModel.PatternStyle != XlPatternType.Solid)
				return;
			ViewModel.BackgroundColor = ViewModel.PatternColor;
			ViewModel.PatternColor = System.Drawing.Color.Empty;
			ViewModel.PatternStyle = XlPatternType.None;
		}
		public void UnselectPatternStyle() {
			edtPatternStyle.SelectedIndex = -1;
		}
		public static Point GetPosition(Visual element, Visual ancestor) {
			return element.TransformToAncestor(ancestor).Transform(new Point(0, 0));
		}
		void OnFillEffectsClick(object sender, RoutedEventArgs e) {
			ViewModel.Control.ShowFillEffectsForm(new FillEffectsFormatCellsViewModel(ViewModel));
		}
	}
}
