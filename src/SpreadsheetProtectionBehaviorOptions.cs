/*
 * Exposes five sheet and workbook protection permissions of a wrapped options object (Source) as
 * DocumentCapability dependency properties, following the same pattern as the group options.
 * Changes made on this side reach Source through per-property callbacks, which pass a setter
 * lambda to the inherited UpdateSourceProperty. UpdateSourceProperties pushes only non-Default
 * values into Source, UpdateProperty applies a single named Source change back, and
 * UpdateAllProperties copies all five Source values in.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using DevExpress.SyvoRia;
    using System;
    using System.Windows;

    /// <summary>
    /// Source has the type given as the generic argument, which is the same-named protection
    /// options class from the other namespace.
    /// </summary>
    public class SpreadsheetProtectionBehaviorOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetProtectionBehaviorOptions> {
        /// <summary>
        /// Each identifier is assigned once in the static constructor, and the names registered
        /// there are the strings UpdateProperty matches.
        /// </summary>
        public static readonly DependencyProperty ProtectSheetProperty;
        public static readonly DependencyProperty UnprotectSheetProperty;
        public static readonly DependencyProperty ProtectWorkbookProperty;
        public static readonly DependencyProperty UnprotectWorkbookProperty;
        public static readonly DependencyProperty AllowUsersToEditRangeProperty;
        /// <summary>
        /// All five properties share the same type, the same owner and the default
        /// DocumentCapability.Default, and that default is the baseline UpdateSourceProperties
        /// compares against. A callback runs only when the effective value changes, so setting a
        /// property to the value it already has does not touch Source.
        /// </summary>
        static SpreadsheetProtectionBehaviorOptions() {
            Type ownerType = typeof(SpreadsheetProtectionBehaviorOptions);
            Type propertyType = typeof(DocumentCapability);
            ProtectSheetProperty = DependencyProperty.Register("ProtectSheet", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetProtectionBehaviorOptions)d).OnProtectSheetChanged((DocumentCapability)e.NewValue)));
            UnprotectSheetProperty = DependencyProperty.Register("UnprotectSheet", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetProtectionBehaviorOptions)d).OnUnprotectSheetChanged((DocumentCapability)e.NewValue)));
            ProtectWorkbookProperty = DependencyProperty.Register("ProtectWorkbook", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetProtectionBehaviorOptions)d).OnProtectWorkbookChanged((DocumentCapability)e.NewValue)));
            UnprotectWorkbookProperty = DependencyProperty.Register("UnprotectWorkbook", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetProtectionBehaviorOptions)d).OnUnprotectWorkbookChanged((DocumentCapability)e.NewValue)));
            AllowUsersToEditRangeProperty = DependencyProperty.Register("AllowUsersToEditRange", propertyType, ownerType, new FrameworkPropertyMetadata(DocumentCapability.Default, (d, e) => ((SpreadsheetProtectionBehaviorOptions)d).OnAllowUsersToEditRangeChanged((DocumentCapability)e.NewValue)));
        }

        /// <summary>
        /// These are thin wrappers over GetValue and SetValue. The getter cast relies on every
        /// stored value being a DocumentCapability, which the registered property type enforces.
        /// </summary>
        public DocumentCapability ProtectSheet {
            get { return (DocumentCapability)GetValue(ProtectSheetProperty); }
            set { SetValue(ProtectSheetProperty, value); }
        }
        public DocumentCapability UnprotectSheet {
            get { return (DocumentCapability)GetValue(UnprotectSheetProperty); }
            set { SetValue(UnprotectSheetProperty, value); }
        }
        public DocumentCapability ProtectWorkbook {
            get { return (DocumentCapability)GetValue(ProtectWorkbookProperty); }
            set { SetValue(ProtectWorkbookProperty, value); }
        }
        public DocumentCapability UnprotectWorkbook {
            get { return (DocumentCapability)GetValue(UnprotectWorkbookProperty); }
            set { SetValue(UnprotectWorkbookProperty, value); }
        }
        public DocumentCapability AllowUsersToEditRange {
            get { return (DocumentCapability)GetValue(AllowUsersToEditRangeProperty); }
            set { SetValue(AllowUsersToEditRangeProperty, value); }
        }

        /// <summary>
        /// Each handler defers its single Source assignment to UpdateSourceProperty by wrapping it
        /// in a lambda that captures the new value.
        /// </summary>
        void OnProtectSheetChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.ProtectSheet = value; });
        }
        void OnUnprotectSheetChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.UnprotectSheet = value; });
        }
        void OnProtectWorkbookChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.ProtectWorkbook = value; });
        }
        void OnUnprotectWorkbookChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.UnprotectWorkbook = value; });
        }
        void OnAllowUsersToEditRangeChanged(DocumentCapability value) {
            UpdateSourceProperty(() => { Source.AllowUsersToEditRange = value; });
        }

        /// <summary>
        /// Writes only non-Default settings into Source, so options still at Default do not
        /// override the wrapped object's own values. For example, if only ProtectWorkbook was
        /// changed from Default, Source.ProtectWorkbook is the only property assigned here.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if(ProtectSheet != (DocumentCapability)GetDefaultValue(ProtectSheetProperty))
                Source.ProtectSheet = ProtectSheet;
            if(UnprotectSheet != (DocumentCapability)GetDefaultValue(UnprotectSheetProperty))
                Source.UnprotectSheet = UnprotectSheet;
            if(ProtectWorkbook != (DocumentCapability)GetDefaultValue(ProtectWorkbookProperty))
                Source.ProtectWorkbook = ProtectWorkbook;
            if(UnprotectWorkbook != (DocumentCapability)GetDefaultValue(UnprotectWorkbookProperty))
                Source.UnprotectWorkbook = UnprotectWorkbook;
            if(AllowUsersToEditRange != (DocumentCapability)GetDefaultValue(AllowUsersToEditRangeProperty))
                Source.AllowUsersToEditRange = AllowUsersToEditRange;
        }
        /// <summary>
        /// An unmatched name changes nothing. SetCurrentValue updates the value while keeping any
        /// binding on the target property in place.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if(propertyName == "ProtectSheet")
                SetCurrentValue(ProtectSheetProperty, value);
            else if(propertyName == "UnprotectSheet")
                SetCurrentValue(UnprotectSheetProperty, value);
            else if(propertyName == "ProtectWorkbook")
                SetCurrentValue(ProtectWorkbookProperty, value);
            else if(propertyName == "UnprotectWorkbook")
                SetCurrentValue(UnprotectWorkbookProperty, value);
            else if(propertyName == "AllowUsersToEditRange")
                SetCurrentValue(AllowUsersToEditRangeProperty, value);
        }
        /// <summary>
        /// Pulls all five values from Source through the setters, Default values included. Any
        /// assignment that changes a value triggers its callback, which writes that value back to
        /// Source via UpdateSourceProperty.
        /// </summary>
        protected override void UpdateAllProperties() {
            ProtectSheet = Source.ProtectSheet;
            UnprotectSheet = Source.UnprotectSheet;
            ProtectWorkbook = Source.ProtectWorkbook;
            UnprotectWorkbook = Source.UnprotectWorkbook;
            AllowUsersToEditRange = Source.AllowUsersToEditRange;
        }
    }
}
