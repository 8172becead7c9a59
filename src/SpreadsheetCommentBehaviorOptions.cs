/*
 * Exposes six comment-handling capability settings of a SpreadsheetCommentBehaviorOptions Source
 * object as WPF dependency properties, so they can be set, styled or bound in XAML. Values travel
 * both ways. Changing any property runs its change callback, which writes the new value to the
 * matching Source member through UpdateSourceProperty. The three overrides at the end do three
 * other jobs: push non-default values to Source, load one named value back with SetCurrentValue,
 * or copy every value from Source. All six properties share the type DocumentCapability and the
 * default DocumentCapability.Default.
 */
namespace DevExpress.Garsator.Spreadsheet {
	#region SpreadsheetCommentBehaviorOptions
	public class SpreadsheetCommentBehaviorOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetCommentBehaviorOptions> {
		public static readonly System.Windows.DependencyProperty InsertProperty;
		public static readonly System.Windows.DependencyProperty EditProperty;
		public static readonly System.Windows.DependencyProperty DeleteProperty;
		public static readonly System.Windows.DependencyProperty ShowHideProperty;
		public static readonly System.Windows.DependencyProperty MoveProperty;
		public static readonly System.Windows.DependencyProperty ResizeProperty;
		/// <summary>
		/// Registers the six properties with one owner type and one value type. Each metadata
		/// object gets DocumentCapability.Default as its default value. It also gets a callback
		/// that casts the changed object back to this class, which succeeds for instances of this
		/// class and its subclasses.
		/// </summary>
		static SpreadsheetCommentBehaviorOptions() {
			System.Type ownerType = typeof( SpreadsheetCommentBehaviorOptions );
			System.Type propertyType = typeof( DevExpress.SyvoRia.DocumentCapability );
			// WPF raises this callback only when the effective value changes. Setting Insert to
			// the value it already holds therefore never reaches Source.
			SpreadsheetCommentBehaviorOptions.InsertProperty = System.Windows.DependencyProperty.Register( "Insert", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetCommentBehaviorOptions)d).OnInsertChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetCommentBehaviorOptions.EditProperty = System.Windows.DependencyProperty.Register( "Edit", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetCommentBehaviorOptions)d).OnEditChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetCommentBehaviorOptions.DeleteProperty = System.Windows.DependencyProperty.Register( "Delete", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetCommentBehaviorOptions)d).OnDeleteChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetCommentBehaviorOptions.ShowHideProperty = System.Windows.DependencyProperty.Register( "ShowHide", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetCommentBehaviorOptions)d).OnShowHideChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetCommentBehaviorOptions.MoveProperty = System.Windows.DependencyProperty.Register( "Move", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetCommentBehaviorOptions)d).OnMoveChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
			SpreadsheetCommentBehaviorOptions.ResizeProperty = System.Windows.DependencyProperty.Register( "Resize", propertyType, ownerType, new System.Windows.FrameworkPropertyMetadata( DevExpress.SyvoRia.DocumentCapability.Default, delegate(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e) {
				((SpreadsheetCommentBehaviorOptions)d).OnResizeChanged( (DevExpress.SyvoRia.DocumentCapability)e.NewValue );
			} ) );
		}
		/// <summary>
		/// The CLR wrappers only read and write the dependency property. Bindings, styles and
		/// SetCurrentValue change the value without calling this setter, so the work done on a
		/// change belongs in the callbacks, not here.
		/// </summary>
		public DevExpress.SyvoRia.DocumentCapability Insert {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetCommentBehaviorOptions.InsertProperty );
			}
			set {
				this.SetValue( SpreadsheetCommentBehaviorOptions.InsertProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability Edit {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetCommentBehaviorOptions.EditProperty );
			}
			set {
				this.SetValue( SpreadsheetCommentBehaviorOptions.EditProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability Delete {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetCommentBehaviorOptions.DeleteProperty );
			}
			set {
				this.SetValue( SpreadsheetCommentBehaviorOptions.DeleteProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability ShowHide {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetCommentBehaviorOptions.ShowHideProperty );
			}
			set {
				this.SetValue( SpreadsheetCommentBehaviorOptions.ShowHideProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability Move {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetCommentBehaviorOptions.MoveProperty );
			}
			set {
				this.SetValue( SpreadsheetCommentBehaviorOptions.MoveProperty, value );
			}
		}
		public DevExpress.SyvoRia.DocumentCapability Resize {
			get {
				return (DevExpress.SyvoRia.DocumentCapability)this.GetValue( SpreadsheetCommentBehaviorOptions.ResizeProperty );
			}
			set {
				this.SetValue( SpreadsheetCommentBehaviorOptions.ResizeProperty, value );
			}
		}
		/// <summary>
		/// Each change handler passes the assignment to UpdateSourceProperty as a delegate instead
		/// of assigning directly. Whatever the base class does around a Source write then applies
		/// the same way to every property. The captured value is the new effective value taken from
		/// the callback.
		/// </summary>
		void OnInsertChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.Insert = value;
			} );
		}
		void OnEditChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.Edit = value;
			} );
		}
		void OnDeleteChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.Delete = value;
			} );
		}
		void OnShowHideChanged(DevExpress.SyvoRia.DocumentCapability value) {
			this.UpdateSourceProperty( delegate {
				this.Source.ShowHide = value;
			} );
		}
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
		/// <summary>
		/// Pushes to Source only the properties whose value differs from their registered default.
		/// A property left at DocumentCapability.Default leaves the matching Source member
		/// unchanged. Example: if only Edit holds a non-default value, the six checks make one
		/// assignment, Source.Edit, and the other five Source members keep what they had.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if(Insert != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetCommentBehaviorOptions.InsertProperty))
				Source.Insert = Insert;
			if(Edit != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetCommentBehaviorOptions.EditProperty))
				Source.Edit = Edit;
			if(Delete != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetCommentBehaviorOptions.DeleteProperty))
				Source.Delete = Delete;
			if(ShowHide != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetCommentBehaviorOptions.ShowHideProperty))
				Source.ShowHide = ShowHide;
			if(Move != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetCommentBehaviorOptions.MoveProperty))
				Source.Move = Move;
			if(Resize != (DevExpress.SyvoRia.DocumentCapability)GetDefaultValue(SpreadsheetCommentBehaviorOptions.ResizeProperty))
				Source.Resize = Resize;
		}
		/// <summary>
		/// Sets one value, chosen by property name, through SetCurrentValue. This changes the
		/// effective value while keeping any binding or local value source in place, and it still
		/// raises the change callback. A name that matches none of the six properties is ignored.
		/// The value must be a DocumentCapability, or WPF rejects it for the property.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if(propertyName == nameof(Insert)) this.SetCurrentValue(SpreadsheetCommentBehaviorOptions.InsertProperty, value);
			else if(propertyName == nameof(Edit)) this.SetCurrentValue(SpreadsheetCommentBehaviorOptions.EditProperty, value);
			else if(propertyName == nameof(Delete)) this.SetCurrentValue(SpreadsheetCommentBehaviorOptions.DeleteProperty, value);
			else if(propertyName == nameof(ShowHide)) this.SetCurrentValue(SpreadsheetCommentBehaviorOptions.ShowHideProperty, value);
			else if(propertyName == nameof(Move)) this.SetCurrentValue(SpreadsheetCommentBehaviorOptions.MoveProperty, value);
			else if(propertyName == nameof(Resize)) this.SetCurrentValue(SpreadsheetCommentBehaviorOptions.ResizeProperty, value);
		}
		/// <summary>
		/// Copies every value from Source through the ordinary setters, so each one becomes a local
		/// value. When a copied value differs from the current one, its change callback runs before
		/// the next line and hands the same value back to Source through UpdateSourceProperty.
		/// </summary>
		protected override void UpdateAllProperties() {
			Insert = Source.Insert;
			Edit = Source.Edit;
			Delete = Source.Delete;
			ShowHide = Source.ShowHide;
			Move = Source.Move;
			Resize = Source.Resize;
		}
	}
	#endregion
}
