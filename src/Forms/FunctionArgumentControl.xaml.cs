/*
 * Shows one function argument: its name in bold when the argument is required, and a result label
 * whose weight and color follow the view model's value and error state, re-evaluated on load and
 * whenever ValueOrType changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Docking;
using DevExpress.Garsator.Docking.VisualElements;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FunctionArgumentControl : UserControl {
		readonly FunctionArgumentViewModel viewModel;
		Brush errorForegroundBrush;
		public FunctionArgumentControl(FunctionArgumentViewModel viewModel) {
			this.viewModel = viewModel;
			InitializeComponent();
			this.DataContext = viewModel;
			SetupNameFontWeight();
			viewModel.PropertyChanged += OnIsInvalidOrErrorChanged;
		}
		public ReferenceEdit Editor { get { return editReference; } }
		void OnControlLoaded(object sender, RoutedEventArgs e) {
			// The brush is read before the first coloring, from the caption of the enclosing
			// layout panel once the control is in the tree.
			InitializeErrorForegroundBrush();
			SetFontWeightAndColor(viewModel.Value);
		}
		void OnIsInvalidOrErrorChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
			if (e.PropertyName == "ValueOrType")
				SetFontWeightAndColor(viewModel.Value);
		}
		void InitializeErrorForegroundBrush() {
			if (Parent != null) {
				CaptionControl captionControl = LayoutHelper.FindElementByName(FindLayoutPanel(this), "PART_Caption") as CaptionControl;
				errorForegroundBrush = captionControl.Foreground;
			}
		}
		/// <summary>
		/// Walks up logical parents until it reaches a LayoutPanel.
		/// </summary>
		FrameworkElement FindLayoutPanel(FrameworkElement element) {
			if (element is LayoutPanel)
				return element;
			return FindLayoutPanel(element.Parent as FrameworkElement);
		}
		void SetupNameFontWeight() {
			if (viewModel.IsRequired)
				lblName.FontWeight = FontWeights.Bold;
		}
		void SetFontWeightAndColor(object value) {
			// Three states: an empty editor value uses the caption's brush in bold, an invalid or
			// error value turns bold red, and anything else returns to normal weight with the name
			// label's color.
			if (value == editReference.NullValue) {
				lblResult.FontWeight = FontWeights.Bold;
				lblResult.Foreground = errorForegroundBrush;
			}
			else if (viewModel.IsInvalidOrError) {
				lblResult.FontWeight = FontWeights.Bold;
				lblResult.Foreground = Brushes.Red;
			}
			else {
				lblResult.FontWeight = FontWeights.Normal;
				lblResult.Foreground = lblName.Foreground;
			}
		}
	}
}
