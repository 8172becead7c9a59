/*
 * Mirrors four drawing-object capability settings of a SpreadsheetDrawingBehaviorOptions Source as
 * WPF dependency properties, all of type DocumentCapability with DocumentCapability.Default as the
 * default. A change to any property is forwarded to the same-named Source member by its change
 * callback. The three overrides at the end push non-default values to Source, set one property by
 * name without replacing its value source, and reload all four properties from Source.
 */
namespace DevExpress.Garsator.Spreadsheet {
	#region SpreadsheetDrawingBehaviorOptions
	public class SpreadsheetDrawingBehaviorOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetDrawingBehaviorOptions> {
		public static readonly System.Windows.DependencyProperty MoveProperty;
		public static readonly System.Windows.DependencyProperty ResizeProperty;
		public static readonly System.Windows.DependencyProperty ChangeZOrderProperty;
		public static readonly System.Windows.DependencyProperty RotateProperty;

		/// <summary>
		/// Registers Move, Resize, ChangeZOrder and Rotate with the same owner, the same value type
		/// and the same default. Each property gets its own callback, which casts the changed
		/// object to this class and forwards the new value.
		/// </summary>
		static SpreadsheetDrawingBehaviorOptions() {
			System.Type ownerType = typeof( SpreadsheetDrawingBehaviorOptions );
			System.Type propertyType = typeof( DevExpress.SyvoRia.DocumentCapability );
			SpreadsheetDrawingBehaviorOptions.MoveProperty = System.Windows.DependencyProperty.Register( "Move", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetDrawingBehaviorOptions)d).OnMoveChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetDrawingBehaviorOptions.ResizeProperty = System.Windows.DependencyProperty.Register( "Resize", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetDrawingBehaviorOptions)d).OnResizeChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetDrawingBehaviorOptions.ChangeZOrderProperty = System.Windows.DependencyProperty.Register( "ChangeZOrder", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetDrawingBehaviorOptions)d).OnChangeZOrderChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetDrawingBehaviorOptions.RotateProperty = System.Windows.DependencyProperty.Register( "Rotate", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetDrawingBehaviorOptions)d).OnRotateChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
		}
		/// <summary>
		/// The wrappers only call GetValue and SetValue. A value arriving from a binding or style
		/// skips them, so the forwarding to Source happens in the change callbacks.
		/// </summary>
		public DevExpress.SyvoRia.DocumentCapability Move {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetDrawingBehaviorOptions.MoveProperty );
			}
			set {
				this.SetValue( SpreadsheetDrawingBehaviorOptions.MoveProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability Resize {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetDrawingBehaviorOptions.ResizeProperty );
			}
			set {
				this.SetValue( SpreadsheetDrawingBehaviorOptions.ResizeProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability ChangeZOrder {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetDrawingBehaviorOptions.ChangeZOrderProperty );
			}
			set {
				this.SetValue( SpreadsheetDrawingBehaviorOptions.ChangeZOrderProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability Rotate {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetDrawingBehaviorOptions.RotateProperty );
			}
			set {
				this.SetValue( SpreadsheetDrawingBehaviorOptions.RotateProperty, value );
			}
		}
		/// <summary>
		/// Each handler wraps its single Source assignment in UpdateSourceProperty. All four
		/// properties therefore reach Source by the same path, whatever that base method adds
		/// around the write.
		/// </summary>
		void OnMoveChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.Move = value;
			} );
		}
		void OnResizeChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.Resize = value;
			} );
		}
		void OnChangeZOrderChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.ChangeZOrder = value;
			} );
		}
		void OnRotateChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.Rotate = value;
			} );
		}
		/// <summary>
		/// Only values that differ from the registered default are written to Source. Example:
		/// Rotate set to a non-default value while the other three stay at
		/// DocumentCapability.Default gives one assignment, Source.Rotate. Move, Resize and
		/// ChangeZOrder on Source keep their current values.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(Move != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetDrawingBehaviorOptions.MoveProperty))
				Source.Move = Move;
			if(Resize != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetDrawingBehaviorOptions.ResizeProperty))
				Source.Resize = Resize;
			if(ChangeZOrder != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetDrawingBehaviorOptions.ChangeZOrderProperty))
				Source.ChangeZOrder = ChangeZOrder;
			if(Rotate != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetDrawingBehaviorOptions.RotateProperty))
				Source.Rotate = Rotate;
		}
		/// <summary>
		/// SetCurrentValue changes the effective value without discarding a binding or local value,
		/// and the change callback still fires. A name other than the four property names falls
		/// through every branch, and nothing is set.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == nameof(Move)) this.SetCurrentValue(SpreadsheetDrawingBehaviorOptions.MoveProperty, value);
			else if(propertyName == nameof(Resize)) this.SetCurrentValue(SpreadsheetDrawingBehaviorOptions.ResizeProperty, value);
			else if(propertyName == nameof(ChangeZOrder)) this.SetCurrentValue(SpreadsheetDrawingBehaviorOptions.ChangeZOrderProperty, value);
			else if(propertyName == nameof(Rotate)) this.SetCurrentValue(SpreadsheetDrawingBehaviorOptions.RotateProperty, value);
		}
		/// <summary>
		/// Plain assignment makes each copied value a local value. Any assignment that changes a
		/// value fires that property's callback, which sends the value straight back to Source
		/// before the next line runs.
		/// </summary>
		protected override void UpdateAllProperties() {
			Move = Source.Move;
			Resize = Source.Resize;
			ChangeZOrder = Source.ChangeZOrder;
			Rotate = Source.Rotate;
		}
	}
	#endregion
}
