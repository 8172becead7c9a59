/*
 * Exposes six column capability settings (Insert, Delete, Resize, AutoFit, Hide, Unhide) as WPF
 * dependency properties and keeps them in step with the same-named properties on the Source object
 * supplied by SpreadsheetOptionsBase. Values travel both ways. A change on this object runs a
 * property-changed callback that hands an assignment to Source over to UpdateSourceProperty.
 * UpdateProperty pulls one value back from Source by name, and UpdateAllProperties pulls all of
 * them back. UpdateSourceProperties pushes only values that differ from their defaults, so
 * properties left unset do not overwrite what Source already holds.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using System.Windows;
    public class SpreadsheetColumnBehaviorOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetColumnBehaviorOptions> {
        public static readonly DependencyProperty InsertProperty;
        public static readonly DependencyProperty DeleteProperty;
        public static readonly DependencyProperty ResizeProperty;
        public static readonly DependencyProperty AutoFitProperty;
        public static readonly DependencyProperty HideProperty;
        public static readonly DependencyProperty UnhideProperty;

        /// <summary>
        /// Registers each of the six properties once for this type. Each one gets
        /// DocumentCapability.Default as its metadata default and a callback that casts the sender
        /// back to this class and forwards the new value. WPF runs these callbacks only when the
        /// effective value really changes, so assigning a value the property already has never
        /// reaches Source.
        /// </summary>
        static SpreadsheetColumnBehaviorOptions() {
            var dType = typeof(SpreadsheetColumnBehaviorOptions);
            var pType = typeof(DevExpress.SyvoRia.DocumentCapability);
            // The registered name must match the CLR wrapper and the string tested in
            // UpdateProperty. WPF throws if the same name is registered twice for one owner type.
            InsertProperty = 
                DependencyProperty.Register("Insert", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetColumnBehaviorOptions)d).OnInsertChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            DeleteProperty = 
                DependencyProperty.Register("Delete", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetColumnBehaviorOptions)d).OnDeleteChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            ResizeProperty = 
                DependencyProperty.Register("Resize", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetColumnBehaviorOptions)d).OnResizeChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            AutoFitProperty = 
                DependencyProperty.Register("AutoFit", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetColumnBehaviorOptions)d).OnAutoFitChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            HideProperty = 
                DependencyProperty.Register("Hide", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetColumnBehaviorOptions)d).OnHideChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
            UnhideProperty = 
                DependencyProperty.Register("Unhide", pType, dType,
                   new FrameworkPropertyMetadata(DevExpress.SyvoRia.DocumentCapability.Default,
                       (d, e) => ((SpreadsheetColumnBehaviorOptions)d).OnUnhideChanged((DevExpress.SyvoRia.DocumentCapability)e.NewValue)));
        }

        /// <summary>
        /// The wrappers only call GetValue and SetValue. Bindings, styles and SetCurrentValue
        /// bypass them, so any extra logic placed here would not always run; side effects belong in
        /// the On...Changed methods.
        /// </summary>
        public DevExpress.SyvoRia.DocumentCapability Insert {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(InsertProperty); }
            set { SetValue(InsertProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Delete {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(DeleteProperty); }
            set { SetValue(DeleteProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Resize {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(ResizeProperty); }
            set { SetValue(ResizeProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability AutoFit {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(AutoFitProperty); }
            set { SetValue(AutoFitProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Hide {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(HideProperty); }
            set { SetValue(HideProperty, value); }
        }
        public DevExpress.SyvoRia.DocumentCapability Unhide {
            get { return (DevExpress.SyvoRia.DocumentCapability)GetValue(UnhideProperty); }
            set { SetValue(UnhideProperty, value); }
        }
        /// <summary>
        /// Passes the write as a delegate that captures value, so Source.Insert changes only if and
        /// when UpdateSourceProperty invokes it. The other five callbacks follow the same pattern.
        /// </summary>
        void OnInsertChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Insert = value);
        }
        void OnDeleteChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Delete = value);
        }
        void OnResizeChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Resize = value);
        }
        void OnAutoFitChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.AutoFit = value);
        }
        void OnHideChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Hide = value);
        }
        void OnUnhideChanged(DevExpress.SyvoRia.DocumentCapability value) {
            this.UpdateSourceProperty(() => this.Source.Unhide = value);
        }
        /// <summary>
        /// Pushes local settings into Source, comparing each property with what GetDefaultValue
        /// gives for it. Example: if only Resize was set to something other than its default, only
        /// Source.Resize is assigned, and Source keeps its own values for the other five. A
        /// property explicitly set to a value equal to its default is skipped in the same way.
        /// </summary>
        protected override void UpdateSourceProperties() {
            if(this.Insert != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(InsertProperty))
                this.Source.Insert = this.Insert;
            if(this.Delete != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(DeleteProperty))
                this.Source.Delete = this.Delete;
            if(this.Resize != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(ResizeProperty))
                this.Source.Resize = this.Resize;
            if(this.AutoFit != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(AutoFitProperty))
                this.Source.AutoFit = this.AutoFit;
            if(this.Hide != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(HideProperty))
                this.Source.Hide = this.Hide;
            if(this.Unhide != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(UnhideProperty))
                this.Source.Unhide = this.Unhide;
        }

        /// <summary>
        /// Stores one value coming from Source with SetCurrentValue, which changes the effective
        /// value but keeps the property's value source, so a binding or style setter on it stays in
        /// place. Names are compared exactly and case-sensitively; an unknown name falls through
        /// every test and nothing happens. WPF throws if value is not a DocumentCapability. A real
        /// change also fires the matching callback, which hands the value back to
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
            if(propertyName == "Resize") {
                this.SetCurrentValue(ResizeProperty, value);
                return;
            }
            if(propertyName == "AutoFit") {
                this.SetCurrentValue(AutoFitProperty, value);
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
        }
        /// <summary>
        /// Copies all six values from Source through the CLR setters. These call SetValue, so the
        /// results become local values, unlike the SetCurrentValue path in UpdateProperty. Each
        /// assignment that changes the effective value fires its On...Changed callback, which
        /// passes the same value back toward Source.
        /// </summary>
        protected override void UpdateAllProperties() {
            this.Insert = this.Source.Insert;
            this.Delete = this.Source.Delete;
            this.Resize = this.Source.Resize;
            this.AutoFit = this.Source.AutoFit;
            this.Hide = this.Source.Hide;
            this.Unhide = this.Source.Unhide;
        }
    }
}
