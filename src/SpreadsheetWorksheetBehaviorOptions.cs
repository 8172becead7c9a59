/*
 * Exposes six worksheet capability settings (Insert, Delete, Rename, Hide, Unhide, TabColor) as
 * WPF dependency properties, each typed as DocumentCapability, and keeps them matched with the
 * same-named properties of the Source object from SpreadsheetOptionsBase. A change here runs a
 * callback that gives UpdateSourceProperty an assignment to Source. UpdateProperty and
 * UpdateAllProperties copy values from Source back in, one by name or all at once.
 * UpdateSourceProperties writes to Source only the properties that differ from their defaults.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using System.Windows;
    public class SpreadsheetWorksheetBehaviorOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetWorksheetBehaviorOptions> {
        public static readonly DependencyProperty InsertProperty;
        public static readonly DependencyProperty DeleteProperty;
        public static readonly DependencyProperty RenameProperty;
        public static readonly DependencyProperty HideProperty;
        public static readonly DependencyProperty UnhideProperty;
        public static readonly DependencyProperty TabColorProperty;

        /// <summary>
        /// Registers the six properties for this type with DocumentCapability.Default as the
        /// starting value. Each callback casts the sender to SpreadsheetWorksheetBehaviorOptions
        /// and forwards the new value. WPF calls a callback only after the effective value has
        /// changed, so setting the same value twice reaches Source at most once.
        /// </summary>
        static SpreadsheetWorksheetBehaviorOptions() {
            var dType = typeof(SpreadsheetWorksheetBehaviorOptions);
            var pType = typeof(DevExpress.SyvoRia.DocumentCapability);
            InsertProperty = 
                DependencyProperty.Register("Insert", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetWorksheetBehaviorOptions)d).OnInsertChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            DeleteProperty = 
                DependencyProperty.Register("Delete", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetWorksheetBehaviorOptions)d).OnDeleteChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            RenameProperty = 
                DependencyProperty.Register("Rename", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetWorksheetBehaviorOptions)d).OnRenameChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            HideProperty = 
                DependencyProperty.Register("Hide", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetWorksheetBehaviorOptions)d).OnHideChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            UnhideProperty = 
                DependencyProperty.Register("Unhide", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetWorksheetBehaviorOptions)d).OnUnhideChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            // TabColor is registered with the same DocumentCapability type as the other five, so
            // it holds a capability value and not a color. Its name must match the wrapper and the
            // "TabColor" test in UpdateProperty.
            TabColorProperty = 
                DependencyProperty.Register("TabColor", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetWorksheetBehaviorOptions)d).OnTabColorChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
        }

        /// <summary>
        /// Like the other wrappers, Insert only calls GetValue and SetValue. WPF can set the value
        /// without passing through here, so reactions to a change go in the On...Changed methods.
        /// </summary>
        public DevExpress.SyvoRia.DocumentCapability Insert {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(InsertProperty); }
            set { SetValue(InsertProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Delete {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(DeleteProperty); }
            set { SetValue(DeleteProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Rename {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(RenameProperty); }
            set { SetValue(RenameProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Hide {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(HideProperty); }
            set { SetValue(HideProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Unhide {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(UnhideProperty); }
            set { SetValue(UnhideProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability TabColor {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(TabColorProperty); }
            set { SetValue(TabColorProperty, value); }
        }

        /// <summary>
        /// Hands UpdateSourceProperty a lambda that assigns the captured value to Source.Insert,
        /// leaving the decision to run it to that method. The callbacks for Delete, Rename, Hide,
        /// Unhide and TabColor repeat this shape.
        /// </summary>
        void OnInsertChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Insert = value);
        }
        void OnDeleteChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Delete = value);
        }
        void OnRenameChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Rename = value);
        }
        void OnHideChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Hide = value);
        }
        void OnUnhideChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Unhide = value);
        }
        void OnTabColorChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.TabColor = value);
        }
        /// <summary>
        /// Copies to Source only those properties that differ from what GetDefaultValue reports for
        /// them. Example: if Rename and TabColor were set to non-default values, only Source.Rename
        /// and Source.TabColor are assigned, and Source keeps its other four values. A property set
        /// explicitly to its default value is skipped too.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if(this.Insert != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(InsertProperty))
                this.Source.Insert = this.Insert;
            if(this.Delete != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(DeleteProperty))
                this.Source.Delete = this.Delete;
            if(this.Rename != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(RenameProperty))
                this.Source.Rename = this.Rename;
            if(this.Hide != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(HideProperty))
                this.Source.Hide = this.Hide;
            if(this.Unhide != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(UnhideProperty))
                this.Source.Unhide = this.Unhide;
            if(this.TabColor != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(TabColorProperty))
                this.Source.TabColor = this.TabColor;
        }

        /// <summary>
        /// Takes one value from Source by property name and applies it with SetCurrentValue, so an
        /// existing binding or style on that property is not replaced. Matching is exact and
        /// case-sensitive; an unrecognized name changes nothing. WPF throws if value is not a
        /// DocumentCapability. An actual change fires the callback, which hands the value back to
        /// UpdateSourceProperty.
        /// </summary>
        protected override void UpdateProperty(string propertyName, object value) {
            if(propertyName == "Insert") {
                this.SetCurrentValue(InsertProperty, value);
                return;
            }
            if(propertyName == "Delete") {
                this.SetCurrentValue(DeleteProperty, value);
                return;
            }
            if(propertyName == "Rename") {
                this.SetCurrentValue(RenameProperty, value);
                return;
            }
            if(propertyName == "Hide") {
                this.SetCurrentValue(HideProperty, value);
                return;
            }
            if(propertyName == "Unhide") {
                this.SetCurrentValue(UnhideProperty, value);
                return;
            }
            if(propertyName == "TabColor") {
                this.SetCurrentValue(TabColorProperty, value);
                return;
            }
        }
        /// <summary>
        /// Loads all six values from Source through the CLR setters, which store them as local
        /// values rather than current values. Each changed value fires its On...Changed callback,
        /// which returns that value to UpdateSourceProperty.
        /// </summary>
        protected override void UpdateAllProperties() {
            this.Insert = this.Source.Insert;
            this.Delete = this.Source.Delete;
            this.Rename = this.Source.Rename;
            this.Hide = this.Source.Hide;
            this.Unhide = this.Source.Unhide;
            this.TabColor = this.Source.TabColor;
        }
    }
}
