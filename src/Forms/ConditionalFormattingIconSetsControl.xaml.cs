/*
 * Hosts the editor for an icon-set conditional formatting rule, whose state lives in the view
 * model taken from DataContext. When the DataContext changes, the control sizes its value-type and
 * icon pickers. On Loaded it fills the icon-set combo box and subscribes to view model and button
 * events. Choosing a predefined set writes percent thresholds and matching icons into the view
 * model, editing any single icon switches the rule to custom, and the reverse button flips the
 * icon order. While the control writes icons itself, it detaches its PropertyChanged handler so
 * that its own writes are not read as user edits.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Media.Imaging;
    using DevExpress.Office.Internal;
    using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
    using DevExpress.Garsator.Spreadsheet.Localization;
    using DevExpress.SyvoRia.Forms;
    using DevExpress.SyvoRia.Model;
    using ConditionalFormattingIconSet = DevExpress.SyvoRia.Model.ConditionalFormattingIconSet;
    using DevExpress.Garsator.Editors;

    public partial class ConditionalFormattingIconSetsControl : UserControl {
        public ConditionalFormattingIconSetsControl() {
            InitializeComponent();
        }

        /// <summary>
        /// Casts DataContext on every access, so a DataContext of another type throws
        /// InvalidCastException, and a null DataContext fails at the first member access.
        /// </summary>
        ConditionalFormattingRuleViewModelBase ViewModel {
            get { return (ConditionalFormattingRuleViewModelBase)DataContext; }
        }

        void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
            SetValueTypeComboBoxesWidth();
            SetIconDropDownControlsWidth();
        }

        /// <summary>
        /// Measures only the second value-type combo box against the view model's list of value
        /// types, then copies that width to the other boxes so that all of them line up.
        /// </summary>
        void SetValueTypeComboBoxesWidth() {
            WidthMeasurer.SetDesiredWidth(edtSecondValueType, ViewModel.ValueTypeList);
            edtThirdValueType.Width = edtSecondValueType.Width;
            edtFourthValueType.Width = edtSecondValueType.Width;
            edtFifthValueType.Width = edtSecondValueType.Width;
        }

        /// <summary>
        /// Each icon picker is made wide enough for the localized "no cell icon" caption plus 50
        /// extra pixels, and never narrower than the first picker's MinWidth. All five pickers then
        /// get that same width.
        /// </summary>
        void SetIconDropDownControlsWidth() {
            string noIcon = GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsNoCellIcon);
            int additionalWidth = 50;
            double width = Math.Max(edtIconFirst.MinWidth, WidthMeasurer.MeasureTextWidth(edtIconFirst, noIcon) + additionalWidth);
            edtIconFirst.Width = width;
            edtIconSecond.Width = width;
            edtIconThird.Width = width;
            edtIconFourth.Width = width;
            edtIconFifth.Width = width;
        }

        void OnLoaded(object sender, RoutedEventArgs e) {
            InitializeEdtIconsControl();
            SubscribeEvents();
        }

        /// <summary>
        /// The handlers added here stay attached after this method. OnIconSetRuleTypeChanged and
        /// OnBtnReverseIconOrderClick detach and re-attach only OnPropertyChanged.
        /// </summary>
        void SubscribeEvents() {
            ViewModel.PropertyChanged += OnPropertyChanged;
            ViewModel.IconSetRuleTypeChanged += OnIconSetRuleTypeChanged;
            btnReverseIconOrder.Click += OnBtnReverseIconOrderClick;
        }

        /// <summary>
        /// ValueMember and DisplayMember are property names of IconSetTypeItem, so renaming those
        /// properties breaks the binding. A rule that is already custom gets an editable text
        /// field, because the custom item has no image to show.
        /// </summary>
        void InitializeEdtIconsControl() {
            edtIconSetRules.ItemsSource = CreateIconSetTypeItems();
            edtIconSetRules.ValueMember = "IconSetRule";
            edtIconSetRules.DisplayMember = "Content";
            if (ViewModel.IsCustom)
                SetDisplayOptionsComboBox(edtIconSetRules, true, false);
        }

        /// <summary>
        /// The property names are compared as strings and must match the names the view model
        /// raises. A change to any of the five icon modes turns the rule into a custom one and
        /// switches the combo box to text display.
        /// </summary>
        void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "CustomIconFirstMode" || e.PropertyName == "CustomIconSecondMode" ||
                e.PropertyName == "CustomIconThirdMode" || e.PropertyName == "CustomIconFourthMode" ||
                e.PropertyName == "CustomIconFifthMode") {
                ViewModel.IsCustom = true;
                SetDisplayOptionsComboBox(edtIconSetRules, true, false);
            }
        }

        /// <summary>
        /// IconSetType.None is the custom item, so selecting it leaves the values and icons as they
        /// are. The handler is detached while thresholds and icons are written, because otherwise
        /// each icon write would set IsCustom back to true. An IconCount other than 3, 4 or 5
        /// writes nothing, but the rule still becomes non-custom.
        /// </summary>
        void OnIconSetRuleTypeChanged(object sender, EventArgs e) {
            if (ViewModel.IconSetRule == IconSetType.None)
                return;
            ViewModel.PropertyChanged -= OnPropertyChanged;
            if (ViewModel.IconCount == 3) {
                SetPredefinedValuesAndTypesWith3IconCount();
                SetPredefinedIconsWith3IconCount();
            }
            else if (ViewModel.IconCount == 4) {
                SetPredefinedValuesAndTypesWith4IconCount();
                SetPredefinedIconsWith4IconCount();
            }
            else if (ViewModel.IconCount == 5) {
                SetPredefinedValuesAndTypesWith5IconCount();
                SetPredefinedIconsWith5IconCount();
            }
            // A predefined set shows its icon strip in the closed combo box, so the item template
            // is applied and the text is not editable.
            ViewModel.IsCustom = false;
            SetDisplayOptionsComboBox(edtIconSetRules, false, true);
            ViewModel.PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Toggles the flag and swaps the icons without re-triggering OnPropertyChanged, so
        /// reversing the order of a predefined set does not make it custom.
        /// </summary>
        void OnBtnReverseIconOrderClick(object sender, System.Windows.RoutedEventArgs e) {
            ViewModel.PropertyChanged -= OnPropertyChanged;
            ViewModel.ReverseIconOrder = !ViewModel.ReverseIconOrder;
            ReverseCustomIcons();
            ViewModel.PropertyChanged += OnPropertyChanged;
        }

        #region PredefinedIconsInfo
        /// <summary>
        /// The first entry is the custom item, followed by 3-, 4- and 5-icon sets, each given its
        /// icon count so that its preview strip has the right length.
        /// </summary>
        public System.Collections.Generic.List<IconSetTypeItem> CreateIconSetTypeItems() {
            return new System.Collections.Generic.List<IconSetTypeItem>() {
                CreateCustomItem(),
                CreateItem(IconSetType.Arrows3,  3),
                CreateItem(IconSetType.ArrowsGray3,  3),
                CreateItem(IconSetType.Flags3,  3),
                CreateItem(IconSetType.TrafficLights13,  3),
                CreateItem(IconSetType.TrafficLights23,  3),
                CreateItem(IconSetType.Signs3,  3),
                CreateItem(IconSetType.Symbols3,  3),
                CreateItem(IconSetType.Symbols23,  3),
                CreateItem(IconSetType.Stars3,  3),
                CreateItem(IconSetType.Triangles3,  3),
                CreateItem(IconSetType.Arrows4,  4),
                CreateItem(IconSetType.ArrowsGray4,  4),
                CreateItem(IconSetType.RedToBlack4,  4),
                CreateItem(IconSetType.Rating4,  4),
                CreateItem(IconSetType.TrafficLights4,  4),
                CreateItem(IconSetType.Arrows5,  5),
                CreateItem(IconSetType.ArrowsGray5,  5),
                CreateItem(IconSetType.Rating5,  5),
                CreateItem(IconSetType.Quarters5,  5),
                CreateItem(IconSetType.Boxes5,  5),
            };
        }

        /// <summary>
        /// A null image marks the entry that stands for a custom icon selection.
        /// </summary>
        IconSetTypeItem CreateCustomItem() {
            return new IconSetTypeItem(IconSetType.None, null);
        }

        IconSetTypeItem CreateItem(IconSetType type, int iconCount) {
            return new IconSetTypeItem(type, CreateIconsImage(type, iconCount));
        }

        /// <summary>
        /// Draws the icons side by side, each 16 px square with a 2 px step after it, so icon i
        /// starts at x = 18·i. For 3 icons the bitmap is 54 by 16 px, the icons start at 0, 18 and
        /// 36, and a 2 px gap is left at the right edge. The bitmap is rendered at 96 DPI so that
        /// one unit equals one pixel.
        /// </summary>
        ImageSource CreateIconsImage(IconSetType type, int iconCount) {
            DrawingVisual drawingVisual = new DrawingVisual();
            using (DrawingContext drawingContext = drawingVisual.RenderOpen()) {
                for (int i = 0; i < iconCount; i++) {
                    drawingContext.DrawImage(ConditionalFormattingIconSet.GetImage(type, i).ToImageSource(), new Rect(16 * i + 2 * i, 0, 16, 16));
                }
            }
            RenderTargetBitmap bmp = new RenderTargetBitmap(16 * iconCount + 2 * iconCount, 16, 96, 96, PixelFormats.Pbgra32);
            bmp.Render(drawingVisual);
            return bmp;
        }
        #endregion PredefinedIconsInfo

        #region SetPredefinedValuesAndTypes
        /// <summary>
        /// The thresholds are percentages in ascending order: 0, 33 and 67 split the range into
        /// three bands. The fourth and fifth values are cleared, while their types are left as they
        /// are.
        /// </summary>
        void SetPredefinedValuesAndTypesWith3IconCount() {
            ViewModel.ValueFifth = string.Empty;
            ViewModel.ValueFourth = string.Empty;
            ViewModel.ValueTypeThird = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueThird = "67";
            ViewModel.ValueTypeSecond = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueSecond = "33";
            ViewModel.ValueTypeFirst = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueFirst = "0";
        }

        /// <summary>
        /// The four bands start at 0, 25, 50 and 75 percent. The fifth value is cleared.
        /// </summary>
        void SetPredefinedValuesAndTypesWith4IconCount() {
            ViewModel.ValueFifth = string.Empty;
            ViewModel.ValueTypeFourth = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueFourth = "75";
            ViewModel.ValueTypeThird = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueThird = "50";
            ViewModel.ValueTypeSecond = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueSecond = "25";
            ViewModel.ValueTypeFirst = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueFirst = "0";
        }

        /// <summary>
        /// The five equal bands start at 0, 20, 40, 60 and 80 percent.
        /// </summary>
        void SetPredefinedValuesAndTypesWith5IconCount() {
            ViewModel.ValueTypeFifth = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueFifth = "80";
            ViewModel.ValueTypeFourth = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueFourth = "60";
            ViewModel.ValueTypeThird = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueThird = "40";
            ViewModel.ValueTypeSecond = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueSecond = "20";
            ViewModel.ValueTypeFirst = ConditionalFormattingValueObjectType.Percent;
            ViewModel.ValueFirst = "0";
        }
        #endregion SetPredefinedValuesAndTypes

        #region SetPredefinedIcons
        /// <summary>
        /// Each icon is looked up by pairing the chosen set with the icon's position. For Signs3
        /// the third icon comes from TrafficLights13 at position 2 instead. Reverse order swaps
        /// only the first and third icons, because the middle icon keeps its place.
        /// </summary>
        void SetPredefinedIconsWith3IconCount() {
            IconsAllRules first = ConditionalFormattingIconsAllRulesInfo.GetIcons(new ConditionalFormattingCustomIcon(ViewModel.IconSetRule, 0));
            IconsAllRules second = ConditionalFormattingIconsAllRulesInfo.GetIcons(new ConditionalFormattingCustomIcon(ViewModel.IconSetRule, 1));
            IconsAllRules third = (ViewModel.IconSetRule == IconSetType.Signs3) ?
                ConditionalFormattingIconsAllRulesInfo.GetIcons(new ConditionalFormattingCustomIcon(IconSetType.TrafficLights13, 2)) :
                ConditionalFormattingIconsAllRulesInfo.GetIcons(new ConditionalFormattingCustomIcon(ViewModel.IconSetRule, 2));
            ViewModel.CustomIconFirstMode = (ViewModel.ReverseIconOrder) ? third: first;
            ViewModel.CustomIconThirdMode = (ViewModel.ReverseIconOrder) ? first : third;
            ViewModel.CustomIconSecondMode = second;
        }

        /// <summary>
        /// The icons are listed from the first slot to the last in normal order. An icon set that
        /// no case matches leaves the icons unchanged.
        /// </summary>
        void SetPredefinedIconsWith4IconCount() {
            switch (ViewModel.IconSetRule) {
                case IconSetType.Arrows4:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.RedDownArrow, IconsAllRules.YellowDownInclineArrow, IconsAllRules.YellowUpInclineArrow, IconsAllRules.GreenUpArrow);
                    break;
                case IconSetType.ArrowsGray4:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.GrayDownArrow, IconsAllRules.GrayDownInclineArrow, IconsAllRules.GrayUpInclineArrow, IconsAllRules.GrayUpArrow);
                    break;
                case IconSetType.RedToBlack4:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.BlackCircle, IconsAllRules.GrayCircle, IconsAllRules.PinkCircle, IconsAllRules.RedCircle);
                    break;
                case IconSetType.Rating4:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.SignalMeterWithOneFilledBar, IconsAllRules.SignalMeterWithTwoFilledBars, IconsAllRules.SignalMeterWithThreeFilledBars, IconsAllRules.SignalMeterWithFourFilledBars);
                    break;
                case IconSetType.TrafficLights4:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.BlackCircle, IconsAllRules.RedTrafficLight, IconsAllRules.YellowTrafficLight, IconsAllRules.GreenTrafficLight);
                    break;
            }
        }

        /// <summary>
        /// The same rule applies as for four icons: the listed order fills slots first to fifth,
        /// and an icon set that no case matches writes nothing.
        /// </summary>
        void SetPredefinedIconsWith5IconCount() {
            switch (ViewModel.IconSetRule) {
                case IconSetType.Arrows5:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.RedDownArrow, IconsAllRules.YellowDownInclineArrow, IconsAllRules.YellowSideArrow, IconsAllRules.YellowUpInclineArrow, IconsAllRules.GreenUpArrow);
                    break;
                case IconSetType.ArrowsGray5:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.GrayDownArrow, IconsAllRules.GrayDownInclineArrow, IconsAllRules.GraySideArrow, IconsAllRules.GrayUpInclineArrow, IconsAllRules.GrayUpArrow);
                    break;
                case IconSetType.Rating5:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.SignalMeterWithNoFilledBars, IconsAllRules.SignalMeterWithOneFilledBar, IconsAllRules.SignalMeterWithTwoFilledBars, IconsAllRules.SignalMeterWithThreeFilledBars, IconsAllRules.SignalMeterWithFourFilledBars);
                    break;
                case IconSetType.Quarters5:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.WhiteCircle, IconsAllRules.CircleWithThreeWhiteQuarters, IconsAllRules.CircleWithTwoWhiteQuarters, IconsAllRules.CircleWithOneWhiteQuarter, IconsAllRules.BlackCircle);
                    break;
                case IconSetType.Boxes5:
                    SetPredefinedIconsWithNon3IconCountCore(IconsAllRules.ZeroFilledBoxes, IconsAllRules.OneFilledBox, IconsAllRules.TwoFilledBoxes, IconsAllRules.ThreeFilledBoxes, IconsAllRules.FourFilledBoxes);
                    break;
            }
        }

        /// <summary>
        /// Handles 4 or 5 values. When the order is reversed, reading starts at the last value and
        /// steps down. For 5 values i goes 4, 3, 2, 1 and then reaches 0, so the fifth slot gets
        /// values[0]. For 4 values i ends at -1, so the fifth slot is not touched.
        /// </summary>
        void SetPredefinedIconsWithNon3IconCountCore(params IconsAllRules[] values) {
            if (ViewModel.ReverseIconOrder) {
                int i = values.Length - 1;
                ViewModel.CustomIconFirstMode = values[i--];
                ViewModel.CustomIconSecondMode = values[i--];
                ViewModel.CustomIconThirdMode = values[i--];
                ViewModel.CustomIconFourthMode = values[i--];
                if (i == 0)
                    ViewModel.CustomIconFifthMode = values[i--];
            }
            else {
                int i = 0;
                ViewModel.CustomIconFirstMode = values[i++];
                ViewModel.CustomIconSecondMode = values[i++];
                ViewModel.CustomIconThirdMode = values[i++];
                ViewModel.CustomIconFourthMode = values[i++];
                // With 4 values the fifth slot keeps whatever icon it held before.
                if (values.Length == 5)
                    ViewModel.CustomIconFifthMode = values[i++];
            }
        }
        #endregion SetPredefinedIcons

        #region ReverseCustomIcons
        /// <summary>
        /// Mirrors the icon slots around the middle. For an odd count the centre icon stays where
        /// it is. Any count other than 3 or 4 is treated as 5.
        /// </summary>
        void ReverseCustomIcons() {
            if (ViewModel.IconCount == 3) {
                Swap(SetFirst, SetThird, ViewModel.CustomIconFirstMode, ViewModel.CustomIconThirdMode);
            }
            else if (ViewModel.IconCount == 4) { 
                Swap(SetFirst, SetFourth, ViewModel.CustomIconFirstMode, ViewModel.CustomIconFourthMode);
                Swap(SetSecond, SetThird, ViewModel.CustomIconSecondMode, ViewModel.CustomIconThirdMode);
            }
            else {
                Swap(SetFirst, SetFifth, ViewModel.CustomIconFirstMode, ViewModel.CustomIconFifthMode);
                Swap(SetSecond, SetFourth, ViewModel.CustomIconSecondMode, ViewModel.CustomIconFourthMode);
            }
        }

        /// <summary>
        /// Both values are read before either write, because they are passed in as arguments, so no
        /// temporary variable is needed.
        /// </summary>
        void Swap(Action<IconsAllRules> first, Action<IconsAllRules> second, IconsAllRules valueFirst, IconsAllRules valueSecond) {
            first(valueSecond);
            second(valueFirst);
        }

        void SetFirst(IconsAllRules value) {
            ViewModel.CustomIconFirstMode = value;
        }

        void SetSecond(IconsAllRules value) {
            ViewModel.CustomIconSecondMode = value;
        }

        void SetThird(IconsAllRules value) {
            ViewModel.CustomIconThirdMode = value;
        }

        void SetFourth(IconsAllRules value) {
            ViewModel.CustomIconFourthMode = value;
        }

        void SetFifth(IconsAllRules value) {
            ViewModel.CustomIconFifthMode = value;
        }
        #endregion ReverseCustomIcons

        /// <summary>
        /// Custom rules need an editable text display because their combo box item has no image.
        /// Predefined rules show their icon strip through the item template.
        /// </summary>
        void SetDisplayOptionsComboBox(ComboBoxEdit comboBox, bool isTextEditable, bool applyItemTemplateToSelectedItem) {
            comboBox.IsTextEditable = isTextEditable;
            comboBox.ApplyItemTemplateToSelectedItem = applyItemTemplateToSelectedItem;
        }
    }

    /// <summary>
    /// Holds one entry of the icon-set combo box. The property names IconSetRule and Content are
    /// bound by name in InitializeEdtIconsControl.
    /// </summary>
    public struct IconSetTypeItem {
        IconSetType iconSetRule;
        ImageSource content;

        public IconSetTypeItem(IconSetType iconSetRule, ImageSource content) {
            this.iconSetRule = iconSetRule;
            this.content = content;
        }

        public IconSetType IconSetRule { get { return iconSetRule; } }

        public ImageSource Content { get { return content; } }
    }
}
