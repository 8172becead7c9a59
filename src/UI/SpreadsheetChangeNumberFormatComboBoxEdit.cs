/*
 * Provides a combo box for choosing a cell number format, split into an editor and its settings
 * object. The settings hold the SpreadsheetControl dependency property; once it is set, they build
 * one item per number-format command with caption, description and image, and the editor rebuilds
 * that list each time its popup opens. The editor reads and writes the control through its
 * settings and returns focus to the spreadsheet when the popup closes. When the localized "More"
 * value is chosen, it selects the short- or long-date item if the active cell uses that format.
 */
using System;
using System.Text;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Commands;
using DevExpress.Garsator.Editors.Settings;
using DevExpress.Garsator.Utils;
using DevExpress.Garsator.Editors.Helpers;
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Utils.Svg;
using DevExpress.Garsator.Core;
using DevExpress.SyvoRia.Localization;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Model.NumberFormatting;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.UI {
	public class SpreadsheetChangeNumberFormatComboBoxEditSettings : ComboBoxEditSettings {
		public static readonly DependencyProperty SpreadsheetControlProperty =
			DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), typeof(SpreadsheetChangeNumberFormatComboBoxEditSettings),
			new FrameworkPropertyMetadata(new PropertyChangedCallback(OnSpreadsheetControlChanged)));
		/// <summary>
		/// Static callback that forwards to the instance handler only when the sender is this
		/// settings type.
		/// </summary>
		protected static void OnSpreadsheetControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) {
			SpreadsheetChangeNumberFormatComboBoxEditSettings edit = d as SpreadsheetChangeNumberFormatComboBoxEditSettings;
			if (edit != null)
				edit.OnSpreadsheetControlChanged((SpreadsheetControl)e.OldValue, (SpreadsheetControl)e.NewValue);
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(SpreadsheetControlProperty); }
			set { SetValue(SpreadsheetControlProperty, value); }
		}
		void OnSpreadsheetControlChanged(SpreadsheetControl oldValue, SpreadsheetControl newValue) {
			// Clearing the control leaves existing items in place; only a non-null control
			// rebuilds them.
			if (SpreadsheetControl == null)
				return;
			// AllowUseSvgImages is static, so the last control assigned to any settings instance
			// decides the image kind for all items created afterwards.
			AllowUseSvgImages = Menu.Internal.MenuItemHelper.AllowUseSvgImages(SpreadsheetControl);
			UpdateItems();
		}
		public SpreadsheetChangeNumberFormatComboBoxEditSettings() {
			// Items are matched on Caption, so the edit value is the command's menu caption
			// string.
			ValueMember = "Caption";
		}
		static SpreadsheetChangeNumberFormatComboBoxEditSettings() {
			RegisterEditor();
		}
		public static Boolean AllowUseSvgImages { get; set; }
		#region CreateEditor
		static CreateEditorMethod createEditor;
		static CreateEditorSettingsMethod createEditorSettings;
		/// <summary>
		/// Called from both static constructors so the editor and settings pair is registered
		/// whichever type is used first.
		/// </summary>
		internal static void RegisterEditor() {
			EditorSettingsProvider.Default.RegisterUserEditor(typeof(SpreadsheetChangeNumberFormatComboBoxEdit), typeof(SpreadsheetChangeNumberFormatComboBoxEditSettings),
				delegate { return new SpreadsheetChangeNumberFormatComboBoxEdit(); },
				delegate { return new SpreadsheetChangeNumberFormatComboBoxEditSettings(); });
		}
		#endregion
		/// <summary>
		/// Needs a non-null SpreadsheetControl, which every caller checks. The eleven commands are
		/// in a fixed order, so index 4 is short date and 5 is long date, which OnEditValueChanged
		/// relies on.
		/// </summary>
		public void UpdateItems() {
			Items.Clear();
			var commandIds = new[] {
				SpreadsheetUICommand.FormatNumberGeneral.CommandId,
				SpreadsheetUICommand.FormatNumberDecimal.CommandId,
				SpreadsheetUICommand.FormatNumberAccountingCurrency.CommandId,
				SpreadsheetUICommand.FormatNumberAccountingRegular.CommandId,
				SpreadsheetUICommand.FormatNumberShortDate.CommandId,
				SpreadsheetUICommand.FormatNumberLongDate.CommandId,
				SpreadsheetUICommand.FormatNumberTime.CommandId,
				SpreadsheetUICommand.FormatNumberPercentage.CommandId,
				SpreadsheetUICommand.FormatNumberFraction.CommandId,
				SpreadsheetUICommand.FormatNumberScientific.CommandId,
				SpreadsheetUICommand.FormatNumberText.CommandId
			};
			foreach (var commandId in commandIds)
				Items.Add(new NumberFormatComboBoxEditItem(SpreadsheetControl.CreateCommand(commandId)));
		}
	}
	public class NumberFormatComboBoxEditItem {
		public NumberFormatComboBoxEditItem(DevExpress.SyvoRia.Commands.SpreadsheetCommand command) {
			Caption = command.MenuCaption;
			Description = command.Description;
			if (SpreadsheetChangeNumberFormatComboBoxEditSettings.AllowUseSvgImages) {
				// SVG images are scaled by ScaleX on both axes: a 32x32 image at scale 1.5 renders
				// at 48x48. Otherwise the large raster image is used.
				var size = new Size(command.SvgImage.Width * ScreenHelper.ScaleX, command.SvgImage.Height * ScreenHelper.ScaleX);
				Image = WpfSvgRenderer.CreateImageSource(command.SvgImage, size, null, null, true);
			}
			else
				Image = ImageHelper.CreatePlatformImage(command.LargeImage).Source;
		}
		public string Caption { get; set; }
		public string Description { get; set; }
		public ImageSource Image { get; set; }
		/// <summary>
		/// Returning Caption makes the item's string form match the combo box value member.
		/// </summary>
		public override string ToString() { return Caption; }
	}
	[DXToolboxBrowsable(false)]
	public class SpreadsheetChangeNumberFormatComboBoxEdit : ComboBoxEdit {
		static SpreadsheetChangeNumberFormatComboBoxEdit() {
			SpreadsheetChangeNumberFormatComboBoxEditSettings.RegisterEditor();
		}
		public SpreadsheetChangeNumberFormatComboBoxEdit() {
			DefaultStyleKey = typeof(SpreadsheetChangeNumberFormatComboBoxEdit);
			// The converter supplies the text shown in the edit box.
			DisplayTextConverter = new Spreadsheet.Internal.NumberFormatDisplayTextConverter();
			EditValueChanged += OnEditValueChanged;
		}
		void OnEditValueChanged(Object sender, EditValueChangedEventArgs e) {
			if (e.NewValue == null)
				return;
			// Only the value whose text equals the localized "More" string is handled, compared
			// through its string form.
			if (e.NewValue.ToString() == SyvoRiaLocalizer.GetString(SyvoRiaStringId.ChangeNumberFormat_More)) {
				Worksheet worksheet = this.SpreadsheetControl.DocumentModel.ActiveSheet;
				CellPosition position = worksheet.Selection.ActiveCell;
				ICell cell = this.SpreadsheetControl.DocumentModel.ActiveSheet.TryGetCell(position.Column, position.Row);
				// With no cell at the active position, the selection is left unchanged.
				if (cell == null)
					return;
				Boolean isShortDate = cell.FormatInfo.NumberFormatInfo.InnerFormat is ShortDateNumberFormat;
				Boolean isLongDate = cell.FormatInfo.NumberFormatInfo.InnerFormat is DateTimeSystemLongDateNumberFormat;
				// Both checks run; a format matching neither leaves the selection unchanged.
				if (isShortDate)
					SelectedIndex = 4;
				if (isLongDate)
					SelectedIndex = 5;
			}
		}
		protected override void OnPopupOpened() {
			base.OnPopupOpened();
			// Items are rebuilt on each opening so captions and images follow the current control
			// and image mode.
			if (SpreadsheetControl != null)
				InnerSettings.UpdateItems();
		}
		protected override void OnPopupClosed() {
			base.OnPopupClosed();
			// Focus goes back to the spreadsheet so keyboard input resumes there after a choice.
			if (SpreadsheetControl != null)
				SpreadsheetControl.SetFocus();		   
		}
		/// <summary>
		/// Null when Settings is not this editor's settings type; then SpreadsheetControl reads as
		/// null and assignments are dropped.
		/// </summary>
		SpreadsheetChangeNumberFormatComboBoxEditSettings InnerSettings {
			get { return Settings as SpreadsheetChangeNumberFormatComboBoxEditSettings; }
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return InnerSettings != null ? InnerSettings.SpreadsheetControl : null; }
			set {
				if (InnerSettings != null) InnerSettings.SpreadsheetControl = value;
			}
		}
		/// <summary>
		/// Gives each editor its own settings instance of the matching type, which InnerSettings
		/// depends on.
		/// </summary>
		protected override BaseEditSettings CreateEditorSettings() { return new SpreadsheetChangeNumberFormatComboBoxEditSettings(); }
	}
}
