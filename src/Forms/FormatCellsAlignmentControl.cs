/*
 * Backs the alignment page of the format-cells dialog. MeasureComboBoxes sizes the three
 * drop-downs to the view model's lists. The two Validate handlers check the indent and
 * text-rotation spin editors, and the rotation handler also turns the preview text.
 * ValidateEditors runs both checks on demand.
 */
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Localization;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Spreadsheet.Internal;
using System.Windows;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatCellsAlignmentControl : UserControl {
		public FormatCellsAlignmentControl() {
			InitializeComponent();
		}
		public void MeasureComboBoxes(FormatCellsViewModel viewModel) {
			WidthMeasurer.SetDesiredWidth(horizontalBoxEdit, verticalBoxEdit, viewModel.HorizontalAlignments, viewModel.VerticalAlignments);
			WidthMeasurer.SetDesiredWidth(edtTextDirections, viewModel.TextDirections);
		}
		/// <summary>
		/// Because &amp;&amp; short-circuits, the indent editor is not validated when the rotation
		/// editor fails.
		/// </summary>
		public bool ValidateEditors() {
			return edtTextRotation.DoValidate() && edtIndent.DoValidate();
		}
		void OnIndentValidate(object sender, ValidationEventArgs e) {
			int result;
			double minimum = 0;
			double maximum = 250;
			if (e.Value == null)
				return;
			// A value that does not parse leaves result at 0, which is in range and passes. For
			// example, "12" passes, while "300" is rejected with the 0–250 message.
			int.TryParse(e.Value.ToString(), out result);
			if (result < minimum || result > maximum) {
				e.IsValid = false;
				e.SetError(string.Format(SyvoRiaLocalizer.GetString(SyvoRiaStringId.Msg_CellAlignmentIndentValueError), minimum, maximum));
			}
		}
		void OnTextRotationValidate(object sender, ValidationEventArgs e) {
			int result;
			double minimum = -90;
			double maximum = 90;
			if (e.Value == null)
				return;
			int.TryParse(e.Value.ToString(), out result);
			if (result > maximum) {
				previewTextBlock.LayoutTransform.SetCurrentValue(RotateTransform.AngleProperty, minimum);
				e.IsValid = false;
				e.SetError(string.Format(SyvoRiaLocalizer.GetString(SyvoRiaStringId.Msg_CellAlignmentIndentValueError), minimum, maximum));
				return;
			}
			else if (result < minimum) {
				previewTextBlock.LayoutTransform.SetCurrentValue(RotateTransform.AngleProperty, maximum);
				e.IsValid = false;
				e.SetError(string.Format(SyvoRiaLocalizer.GetString(SyvoRiaStringId.Msg_CellAlignmentIndentValueError), minimum, maximum));
				return;
			}
			// The angle is negated because a positive RotateTransform angle turns clockwise. An
			// entry of 45 sets the angle to −45, so the preview rises counterclockwise.
			previewTextBlock.LayoutTransform.SetCurrentValue(RotateTransform.AngleProperty, -(double)result);
		}
	}
}
