/*
 * Exposes five selection settings of a SpreadsheetSelectionOptions Source as WPF dependency
 * properties. Unlike the capability classes, each property here has its own type and default:
 * true, true, ShowSelectionMode.Default, MoveActiveCellModeOnEnterPress.Down and false. A change
 * to any property is sent to the same-named Source member through UpdateSourceProperty. The
 * overrides push non-default values to Source, set one property by name, or reload all five
 * properties from Source.
 */
namespace DevExpress.Garsator.Spreadsheet {
	#region SpreadsheetSelectionBehaviorOptions
	public class SpreadsheetSelectionBehaviorOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetSelectionOptions> {
		/// <summary>
		/// The properties are registered in static field initializers, which run in declaration
		/// order when the type is first used. Each callback casts the changed object to this class
		/// and forwards the typed new value.
		/// </summary>
		public static readonly System.Windows.DependencyProperty AllowMultiSelectionProperty =
			System.Windows.DependencyProperty.Register(nameof(AllowMultiSelection), typeof(bool), typeof(SpreadsheetSelectionBehaviorOptions),
			new System.Windows.FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnAllowMultiSelectionChanged((bool)e.NewValue)));
		public static readonly System.Windows.DependencyProperty AllowExtendSelectionProperty =
			System.Windows.DependencyProperty.Register(nameof(AllowExtendSelection), typeof(bool), typeof(SpreadsheetSelectionBehaviorOptions),
			new System.Windows.FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnAllowExtendSelectionChanged((bool)e.NewValue)));
		public static readonly System.Windows.DependencyProperty ShowSelectionModeProperty =
			System.Windows.DependencyProperty.Register(nameof(ShowSelectionMode), typeof(DevExpress.SyvoRia.ShowSelectionMode), typeof(SpreadsheetSelectionBehaviorOptions),
			new System.Windows.FrameworkPropertyMetadata(DevExpress.SyvoRia.ShowSelectionMode.Default, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnShowSelectionModeChanged((DevExpress.SyvoRia.ShowSelectionMode)e.NewValue)));
		/// <summary>
		/// The default here is Down, not a Default member, so UpdateSourceProperties skips this
		/// property while it holds Down.
		/// </summary>
		public static readonly System.Windows.DependencyProperty MoveActiveCellModeProperty =
			System.Windows.DependencyProperty.Register(nameof(MoveActiveCellMode), typeof(DevExpress.SyvoRia.MoveActiveCellModeOnEnterPress), typeof(SpreadsheetSelectionBehaviorOptions),
			new System.Windows.FrameworkPropertyMetadata(DevExpress.SyvoRia.MoveActiveCellModeOnEnterPress.Down, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnMoveActiveCellModeChanged((DevExpress.SyvoRia.MoveActiveCellModeOnEnterPress)e.NewValue)));
		/// <summary>
		/// HideSelection is the one boolean that defaults to false. Only a value of true counts as
		/// non-default when values are pushed to Source.
		/// </summary>
		public static readonly System.Windows.DependencyProperty HideSelectionProperty =
			System.Windows.DependencyProperty.Register(nameof(HideSelection), typeof(bool), typeof(SpreadsheetSelectionBehaviorOptions),
			new System.Windows.FrameworkPropertyMetadata(false, (d, e) => ((SpreadsheetSelectionBehaviorOptions)d).OnHideSelectionChanged((bool)e.NewValue)));
		/// <summary>
		/// The wrappers do nothing beyond GetValue and SetValue. Values set by a binding or style
		/// bypass them, so the Source update lives in the change handlers.
		/// </summary>
		public bool AllowMultiSelection {
			get { return (bool)GetValue(AllowMultiSelectionProperty); }
			set { SetValue(AllowMultiSelectionProperty, value); }
		}
		public bool AllowExtendSelection {
			get { return (bool)GetValue(AllowExtendSelectionProperty); }
			set { SetValue(AllowExtendSelectionProperty, value); }
		}
		public DevExpress.SyvoRia.ShowSelectionMode ShowSelectionMode {
			get { return (DevExpress.SyvoRia.ShowSelectionMode)GetValue(ShowSelectionModeProperty); }
			set { SetValue(ShowSelectionModeProperty, value); }
		}
		public DevExpress.SyvoRia.MoveActiveCellModeOnEnterPress MoveActiveCellMode {
			get { return (DevExpress.SyvoRia.MoveActiveCellModeOnEnterPress)GetValue(MoveActiveCellModeProperty); }
			set { SetValue(MoveActiveCellModeProperty, value); }
		}
		public bool HideSelection {
			get { return (bool)GetValue(HideSelectionProperty); }
			set { SetValue(HideSelectionProperty, value); }
		}
		/// <summary>
		/// Each handler passes a lambda that assigns to Source. The assignment therefore runs
		/// inside UpdateSourceProperty, the same path the other options classes use.
		/// </summary>
		void OnAllowMultiSelectionChanged(bool value) {
			this.UpdateSourceProperty(() => Source.AllowMultiSelection = value);
		}
		void OnAllowExtendSelectionChanged(bool value) {
			this.UpdateSourceProperty(() => Source.AllowExtendSelection = value);
		}
		void OnShowSelectionModeChanged(DevExpress.SyvoRia.ShowSelectionMode value) {
			this.UpdateSourceProperty(() => Source.ShowSelectionMode = value);
		}
		void OnMoveActiveCellModeChanged(DevExpress.SyvoRia.MoveActiveCellModeOnEnterPress value) {
			this.UpdateSourceProperty(() => Source.MoveActiveCellMode = value);
		}
		void OnHideSelectionChanged(bool value) {
			this.UpdateSourceProperty(() => Source.HideSelection = value);
		}
		/// <summary>
		/// Compares each property with its own registered default and writes to Source only on a
		/// difference. Example: with AllowMultiSelection set to false (default true) and
		/// HideSelection left at false (default false), only Source.AllowMultiSelection is
		/// assigned, and Source.HideSelection keeps its value.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(AllowMultiSelection != (bool)GetDefaultValue(AllowMultiSelectionProperty))
				Source.AllowMultiSelection = AllowMultiSelection;
			if(AllowExtendSelection != (bool)GetDefaultValue(AllowExtendSelectionProperty))
				Source.AllowExtendSelection = AllowExtendSelection;
			if(ShowSelectionMode != (DevExpress.SyvoRia.ShowSelectionMode)GetDefaultValue(ShowSelectionModeProperty))
				Source.ShowSelectionMode = ShowSelectionMode;
			if(MoveActiveCellMode != (DevExpress.SyvoRia.MoveActiveCellModeOnEnterPress)GetDefaultValue(MoveActiveCellModeProperty))
				Source.MoveActiveCellMode = MoveActiveCellMode;
			if(HideSelection != (bool)GetDefaultValue(HideSelectionProperty))
				Source.HideSelection = HideSelection;
		}
		/// <summary>
		/// Sets the named property with SetCurrentValue, which keeps any binding or local value
		/// source in place and still fires the change callback. An unknown name changes nothing.
		/// The value must match the property's type: bool, ShowSelectionMode or
		/// MoveActiveCellModeOnEnterPress.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == nameof(AllowMultiSelection))
				this.SetCurrentValue(AllowMultiSelectionProperty, value);
			else if(propertyName == nameof(AllowExtendSelection))
				this.SetCurrentValue(AllowExtendSelectionProperty, value);
			else if(propertyName == nameof(ShowSelectionMode))
				this.SetCurrentValue(ShowSelectionModeProperty, value);
			else if(propertyName == nameof(MoveActiveCellMode))
				this.SetCurrentValue(MoveActiveCellModeProperty, value);
			else if(propertyName == nameof(HideSelection))
				this.SetCurrentValue(HideSelectionProperty, value);
		}
		/// <summary>
		/// Copies all five values from Source as local values. Each one that differs from the
		/// current value fires its callback, which writes that same value back to Source before the
		/// next line runs.
		/// </summary>
		protected override void UpdateAllProperties() {
			AllowMultiSelection = Source.AllowMultiSelection;
			AllowExtendSelection = Source.AllowExtendSelection;
			ShowSelectionMode = Source.ShowSelectionMode;
			MoveActiveCellMode = Source.MoveActiveCellMode;
			HideSelection = Source.HideSelection;
		}
	}
	#endregion
}
