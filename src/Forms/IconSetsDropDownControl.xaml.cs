/*
 * Drop-down picker for a conditional formatting icon, with one toggle button for each
 * IconsAllRules value. A button is found by the name "btn" plus the enum value, and its Tag holds
 * an IconItem with the icon and its image. The SelectedIcon dependency property drives the view: a
 * change unchecks the old button and moves the new button's content, glyph and tooltip onto the
 * drop-down button. Clicking a button sets SelectedIcon and closes the popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using DevExpress.Garsator.Spreadsheet.Automation;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class IconSetsDropDownControl : UserControl {
		/// <summary>
		/// No default value is given, so SelectedIcon starts at the enum's default, which
		/// InitializeButtons then displays.
		/// </summary>
		public static readonly DependencyProperty SelectedIconProperty = DependencyProperty.Register("SelectedIcon", typeof(IconsAllRules), typeof(IconSetsDropDownControl), new PropertyMetadata(OnSelectedIconCallBack));
		static void OnSelectedIconCallBack(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
			var control = sender as IconSetsDropDownControl;
			if (control != null)
				control.OnSelectedIconChanged((IconsAllRules)e.OldValue, (IconsAllRules)e.NewValue);
		}
		public IconSetsDropDownControl() {
			InitializeComponent();
			// Must follow InitializeComponent, because FindName can only locate buttons once the
			// XAML is loaded.
			InitializeButtons();
		}
		public IconsAllRules SelectedIcon {
			get { return (IconsAllRules)GetValue(SelectedIconProperty); }
			set { SetValue(SelectedIconProperty, value); }
		}
		void InitializeButtons() {
			ToggleButton button;
			// Each enum value needs a ToggleButton named to match; otherwise GetButton returns
			// null and these assignments throw.
			foreach (IconsAllRules iconType in Enum.GetValues(typeof(IconsAllRules))) {
				button = GetButton(iconType);
				button.ToolTip = ConditionalFormattingIconsAllRulesInfo.IconToolTips[iconType];
				button.Tag = new IconItem(iconType, GetIconImageSource(iconType));
			}
			SetDropDownButton(SelectedIcon);
		}
		ImageSource GetIconImageSource(IconsAllRules iconType) {
			// NoIcon has no image, so its IconItem content and the drop-down glyph are null.
			if (iconType == IconsAllRules.NoIcon)
				return null;
			ConditionalFormattingCustomIcon custom = ConditionalFormattingIconsAllRulesInfo.IconsInfo[iconType];
			return ConditionalFormattingIconSet.GetImage(custom.IconSet, custom.IconIndex).ToImageSource();
		}
		void OnSelectedIconChanged(IconsAllRules oldValue, IconsAllRules newValue) {
			GetButton(oldValue).IsChecked = false;
			SetDropDownButton(newValue);
		}
		void SetDropDownButton(IconsAllRules value) {
			var button = GetButton(value);
			dropDownBtn.Content = button.Content;
			dropDownBtn.Glyph = ((IconItem)button.Tag).Content;
			// NoIcon gets an empty automation tooltip instead of its button's text.
			string toolTip = value == IconsAllRules.NoIcon ? string.Empty : button.ToolTip.ToString();
			AutomationHelper.SetupUIElement(dropDownBtn, toolTip);
			button.IsChecked = true;
		}
		ToggleButton GetButton(IconsAllRules icon) {
			return FindName("btn" + icon) as ToggleButton;
		}
		void OnButtonClick(object sender, RoutedEventArgs e) {
			var btn = sender as ToggleButton;
			if (btn != null) {
				var icon = ((IconItem)btn.Tag).Icon;
				// Clicking the selected button toggles it off, and because the value does not
				// change, no callback fires, so it is checked again here.
				if (SelectedIcon != icon)
					SelectedIcon = icon;
				else
					btn.IsChecked = true;
				dropDownBtn.IsPopupOpen = false;
			}
		}
	}
	/// <summary>
	/// Pair stored in each button's Tag, linking the button to its rule value and to the image used
	/// as the drop-down glyph.
	/// </summary>
	public struct IconItem {
		IconsAllRules icon;
		ImageSource content;
		public IconItem(IconsAllRules icon, ImageSource content) {
			this.icon = icon;
			this.content = content;
		}
		public IconsAllRules Icon { get { return icon; } }
		public ImageSource Content { get { return content; } }
	}
}
