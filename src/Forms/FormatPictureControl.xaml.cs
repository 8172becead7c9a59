/*
 * Configures the picture-formatting panel that is bound to its view model. Size and crop spin
 * editors get a unit-suffixed display format and ranges derived from the view model's maximum
 * size, rotation editors follow the view model's rotation flag, and the two reset buttons delegate
 * to the view model. The brightness and contrast track bars get accessibility captions on their
 * inner parts through a chain of one-shot Loaded handlers that starts when each editor is
 * activated.
 */
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Forms;
using System.Text;
using DevExpress.SyvoRia.Localization;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Automation;
using DevExpress.Garsator.Spreadsheet.Localization;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatPictureControl : UserControl {
		readonly FormatPictureViewModel viewModel;
		/// <summary>
		/// Display format shared by every size and crop spin editor; built once in SetupEditors.
		/// </summary>
		string formatString;
		/// <summary>
		/// Upper bound for sizes and magnitude bound for crops, in the view model's UI units.
		/// </summary>
		decimal maxSizeValue;
		public FormatPictureControl(FormatPictureViewModel viewModel) {
			this.viewModel = viewModel;
			DataContext = viewModel;
			InitializeComponent();
			SetupEditors();
		}
		void SetupEditors() {
			// Formats the number with at most two decimals and no trailing zeros, then appends the
			// localized abbreviation of the default unit, so 2.50 displays as 2.5 followed by that
			// abbreviation.
			formatString = "{0:0.##}" + DevExpress.Office.Localization.OfficeLocalizer.GetString(DevExpress.Office.Design.Internal.UIUnit.UnitAbbreviationDictionary[viewModel.DefaultUnit]);
			maxSizeValue = (decimal)viewModel.MaxSizeValueInUIUnits;
			lblRotation.IsEnabled = viewModel.RotationEnabled;
			edtRotation.IsEnabled = viewModel.RotationEnabled;
			// Both fields above must be set before these calls, since SetupSpinEdit reads them.
			SetupSizeSpinEdit(edtHeight);
			SetupSizeSpinEdit(edtWidth);
			SetupCropSpinEdit(edtCropLeft);
			SetupCropSpinEdit(edtCropRight);
			SetupCropSpinEdit(edtCropTop);
			SetupCropSpinEdit(edtCropBottom);
		}
		void SetupSizeSpinEdit(SpinEdit spinEdit) {
			SetupSpinEdit(spinEdit, 0, maxSizeValue);
		}
		void SetupCropSpinEdit(SpinEdit spinEdit) {
			// Crops may be negative, so the range is symmetric: with a maximum of 20 a crop editor
			// accepts -20 through 20, while a size editor accepts 0 through 20.
			SetupSpinEdit(spinEdit, -maxSizeValue, maxSizeValue);
		}
		void SetupSpinEdit(SpinEdit spinEdit, decimal minValue, decimal maxValue) {
			spinEdit.DisplayFormatString = formatString;
			spinEdit.MinValue = minValue;
			spinEdit.MaxValue = maxValue;
		}
		void btnResetSizeTab_Click(object sender, RoutedEventArgs e) {
			viewModel.ResetSizesTab();
		}
		void btnResetPictureTab_Click(object sender, RoutedEventArgs e) {
			viewModel.ResetPictureTab();
		}
		void brightnessTrackBar_EditorActivated(object sender, RoutedEventArgs e) {
			SubscribeEditorControl(brightnessTrackBar);
		}
		void contrastTrackBar_EditorActivated(object sender, RoutedEventArgs e) {
			SubscribeEditorControl(contrastTrackBar);
		}
		void SubscribeEditorControl(TrackBarEdit trackBarEdit) {
			// If the template part isn't found, nothing is subscribed and this activation leaves
			// the track bar's parts without automation captions.
			EditorControl editorControl = LayoutHelper.FindElementByName(trackBarEdit, "PART_Content") as EditorControl;
			if (editorControl != null)
				editorControl.Loaded += editorControl_Loaded;
		}
		void editorControl_Loaded(object sender, RoutedEventArgs e) {
			EditorControl editorControl = (EditorControl)sender;
			TrackBarEdit trackBarEdit = (TrackBarEdit)editorControl.DataContext;
			// The inner range panel is not ready yet, so setup waits for its own Loaded event;
			// this handler detaches itself so it runs once per subscription.
			trackBarEdit.EditCore.Loaded += OnInnerEditorLoaded;
			editorControl.Loaded -= editorControl_Loaded;
		}
		void OnInnerEditorLoaded(object sender, RoutedEventArgs e) {
			RangeEditBasePanel rangeEditBase = (RangeEditBasePanel)sender;
			SetupTrackBar((TrackBarEdit)rangeEditBase.DataContext);
			rangeEditBase.Loaded -= OnInnerEditorLoaded;
		}
		void SetupTrackBar(TrackBarEdit trackBarEdit) {
			// Any track bar other than the brightness one gets the contrast captions; each branch
			// sets the two edge step buttons, the thumb and the parts named left and right.
			if (ReferenceEquals(trackBarEdit, brightnessTrackBar)) {
				AutomationHelper.SetupUIElement(brightnessTrackBar, "PART_LeftStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessEdgeButtonDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "PART_RightStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessEdgeButtonDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "PART_Thumb", SpreadsheetControlStringId.Caption_FormatPictureBrightness, SpreadsheetControlStringId.Caption_FormatPictureControlBrightnessThumbDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "left", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseBrightnessButtonDescription);
				AutomationHelper.SetupUIElement(brightnessTrackBar, "right", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseBrightnessButtonDescription);
			} else {
				AutomationHelper.SetupUIElement(contrastTrackBar, "PART_LeftStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastEdgeButtonDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "PART_RightStepButton", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseEdgeButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastEdgeButtonDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "PART_Thumb", SpreadsheetControlStringId.Caption_FormatPictureContrast, SpreadsheetControlStringId.Caption_FormatPictureControlContrastThumbDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "left", SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlDecreaseContrastButtonDescription);
				AutomationHelper.SetupUIElement(contrastTrackBar, "right", SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseButton, SpreadsheetControlStringId.Caption_FormatPictureControlIncreaseContrastButtonDescription);
			}
		}
	}
}
