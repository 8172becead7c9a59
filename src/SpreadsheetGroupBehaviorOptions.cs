/*
 * Mirrors the group-related permission settings of a wrapped options object (Source, typed by the
 * base class's generic argument) as WPF dependency properties. Each of the seven settings is a
 * DocumentCapability dependency property. Its change callback passes a setter lambda for the
 * matching Source property to the inherited UpdateSourceProperty. Three overrides move values the
 * other way or in bulk: UpdateSourceProperties pushes only non-Default values into Source,
 * UpdateProperty applies one named Source change back onto the matching dependency property, and
 * UpdateAllProperties copies every Source value in.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using DevExpress.SyvoRia;
    using System;
    using System.Windows;

    /// <summary>
    /// The generic argument is the same-named options type from the other namespace. Its properties
    /// are what Source exposes, and what every callback and override below reads or writes.
    /// </summary>
    public class SpreadsheetGroupBehaviorOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetGroupBehaviorOptions> {
        /// <summary>
        /// These identifiers are registered in the static constructor. Each registered name string
        /// must match the string tested in UpdateProperty, or changes reported under that name are
        /// dropped.
        /// </summary>
        public static readonly DependencyProperty GroupProperty;
        public static readonly DependencyProperty UngroupProperty;
        public static readonly DependencyProperty CollapseProperty;
        public static readonly DependencyProperty ExpandProperty;
        public static readonly DependencyProperty ChangeSettingsProperty;
        public static readonly DependencyProperty CollapseExpandOnProtectedSheetProperty;
        public static readonly DependencyProperty CollapseExpandOnReadOnlyControlProperty;
        /// <summary>
        /// Registers all seven properties with the same property type, the same owner and a default
        /// of DocumentCapability.Default, and that default is what UpdateSourceProperties compares
        /// against. Each callback casts the sender back to this class and the new value to
        /// DocumentCapability, then calls the per-property handler. WPF invokes such a callback
        /// only when the effective value actually changes.
        /// </summary>
        static SpreadsheetGroupBehaviorOptions() {
            Type ownerType = typeof(SpreadsheetGroupBehaviorOptions);
            Type propertyType = typeof(DocumentCapability);
            GroupProperty = DependencyProperty.Register("Group", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetGroupBehaviorOptions)d).OnGroupChanged((DocumentCapability)e.NewValue)));
            UngroupProperty = DependencyProperty.Register("Ungroup", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetGroupBehaviorOptions)d).OnUngroupChanged((DocumentCapability)e.NewValue)));
            CollapseProperty = DependencyProperty.Register("Collapse", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetGroupBehaviorOptions)d).OnCollapseChanged((DocumentCapability)e.NewValue)));
            ExpandProperty = DependencyProperty.Register("Expand", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetGroupBehaviorOptions)d).OnExpandChanged((DocumentCapability)e.NewValue)));
            ChangeSettingsProperty = DependencyProperty.Register("ChangeSettings", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetGroupBehaviorOptions)d).OnChangeSettingsChanged((DocumentCapability)e.NewValue)));
            CollapseExpandOnProtectedSheetProperty = DependencyProperty.Register("CollapseExpandOnProtectedSheet", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetGroupBehaviorOptions)d).OnCollapseExpandOnProtectedSheetChanged((DocumentCapability)e.NewValue)));
            CollapseExpandOnReadOnlyControlProperty = DependencyProperty.Register("CollapseExpandOnReadOnlyControl", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetGroupBehaviorOptions)d).OnCollapseExpandOnReadOnlyControlChanged((DocumentCapability)e.NewValue)));
        }

        /// <summary>
        /// These are CLR wrappers over the dependency properties. The setters call SetValue, which
        /// stores a local value, unlike the SetCurrentValue calls in UpdateProperty.
        /// </summary>
        public DocumentCapability Group {
            get { return (DocumentCapability)GetValue(GroupProperty); }
            set { SetValue(GroupProperty, value); }
        }
        public DocumentCapability Ungroup {
            get { return (DocumentCapability)GetValue(UngroupProperty); }
            set { SetValue(UngroupProperty, value); }
        }
        public DocumentCapability Collapse {
            get { return (DocumentCapability)GetValue(CollapseProperty); }
            set { SetValue(CollapseProperty, value); }
        }
        public DocumentCapability Expand {
            get { return (DocumentCapability)GetValue(ExpandProperty); }
            set { SetValue(ExpandProperty, value); }
        }
        public DocumentCapability ChangeSettings {
            get { return (DocumentCapability)GetValue(ChangeSettingsProperty); }
            set { SetValue(ChangeSettingsProperty, value); }
        }
        public DocumentCapability CollapseExpandOnProtectedSheet {
            get { return (DocumentCapability)GetValue(CollapseExpandOnProtectedSheetProperty); }
            set { SetValue(CollapseExpandOnProtectedSheetProperty, value); }
        }
        public DocumentCapability CollapseExpandOnReadOnlyControl {
            get { return (DocumentCapability)GetValue(CollapseExpandOnReadOnlyControlProperty); }
            set { SetValue(CollapseExpandOnReadOnlyControlProperty, value); }
        }

        /// <summary>
        /// Each handler captures the new value in a lambda that writes one Source property. It
        /// passes that lambda to the inherited UpdateSourceProperty instead of assigning Source
        /// directly, so the write goes through the base class.
        /// </summary>
        void OnGroupChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.Group = value; });
        }
        void OnUngroupChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.Ungroup = value; });
        }
        void OnCollapseChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.Collapse = value; });
        }
        void OnExpandChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.Expand = value; });
        }
        void OnChangeSettingsChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.ChangeSettings = value; });
        }
        void OnCollapseExpandOnProtectedSheetChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.CollapseExpandOnProtectedSheet = value; });
        }
        void OnCollapseExpandOnReadOnlyControlChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.CollapseExpandOnReadOnlyControl = value; });
        }

        /// <summary>
        /// Pushes into Source only the settings that differ from their registered default, so a
        /// property left at DocumentCapability.Default leaves whatever value Source already holds.
        /// For example, if Group holds any other value and Ungroup is untouched, Source.Group is
        /// overwritten while Source.Ungroup keeps its current value. A setting explicitly set to
        /// Default is skipped as well, since it cannot be told apart from one never set.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if(Group != (DocumentCapability)GetDefaultValue(GroupProperty))
                Source.Group = Group;
            if(Ungroup != (DocumentCapability)GetDefaultValue(UngroupProperty))
                Source.Ungroup = Ungroup;
            if(Collapse != (DocumentCapability)GetDefaultValue(CollapseProperty))
                Source.Collapse = Collapse;
            if(Expand != (DocumentCapability)GetDefaultValue(ExpandProperty))
                Source.Expand = Expand;
            if(ChangeSettings != (DocumentCapability)GetDefaultValue(ChangeSettingsProperty))
                Source.ChangeSettings = ChangeSettings;
            if(CollapseExpandOnProtectedSheet != (DocumentCapability)GetDefaultValue(CollapseExpandOnProtectedSheetProperty))
                Source.CollapseExpandOnProtectedSheet = CollapseExpandOnProtectedSheet;
            if(CollapseExpandOnReadOnlyControl != (DocumentCapability)GetDefaultValue(CollapseExpandOnReadOnlyControlProperty))
                Source.CollapseExpandOnReadOnlyControl = CollapseExpandOnReadOnlyControl;
        }
        /// <summary>
        /// Maps a Source property name onto its dependency property. Names must equal the
        /// registration strings exactly, and an unknown name falls through every branch and is
        /// ignored. SetCurrentValue changes the effective value without replacing a binding or
        /// other value source on the property. If the value changes, it still raises the change
        /// callback, which sends the same value back through UpdateSourceProperty.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if(propertyName == "Group")
                SetCurrentValue(GroupProperty, value);
            else if(propertyName == "Ungroup")
                SetCurrentValue(UngroupProperty, value);
            else if(propertyName == "Collapse")
                SetCurrentValue(CollapseProperty, value);
            else if(propertyName == "Expand")
                SetCurrentValue(ExpandProperty, value);
            else if(propertyName == "ChangeSettings")
                SetCurrentValue(ChangeSettingsProperty, value);
            else if(propertyName == "CollapseExpandOnProtectedSheet")
                SetCurrentValue(CollapseExpandOnProtectedSheetProperty, value);
            else if(propertyName == "CollapseExpandOnReadOnlyControl")
                SetCurrentValue(CollapseExpandOnReadOnlyControlProperty, value);
        }
        /// <summary>
        /// Copies every Source value in through the public setters, in a fixed order, including
        /// values equal to Default. Each assignment that changes a value fires that property's
        /// callback, which routes the same value back to Source through UpdateSourceProperty.
        /// </summary>
        protected override void UpdateAllProperties() {
            Group = Source.Group;
            Ungroup = Source.Ungroup;
            Collapse = Source.Collapse;
            Expand = Source.Expand;
            ChangeSettings = Source.ChangeSettings;
            CollapseExpandOnProtectedSheet = Source.CollapseExpandOnProtectedSheet;
            CollapseExpandOnReadOnlyControl = Source.CollapseExpandOnReadOnlyControl;
        }
    }
}
