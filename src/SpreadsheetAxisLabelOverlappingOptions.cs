/*
 * Mirrors four chart axis-label overlap settings as WPF dependency properties and keeps them in
 * step with the wrapped engine options object, Source. A change made on the WPF side reaches
 * Source through UpdateSourceProperty. A change coming from the engine arrives through
 * UpdateProperty. UpdateSourceProperties pushes only values that differ from the registered
 * defaults, while UpdateAllProperties pulls every value back from Source.
 */
using System.Windows;
using DevExpress.Utils;
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetAxisLabelOverlappingOptions : SpreadsheetOptionsBase<DevExpress.SyvoRia.SpreadsheetAxisLabelOverlappingOptions> {
		public static readonly DependencyProperty AllowHideProperty;
		public static readonly DependencyProperty AllowRotateProperty;
		public static readonly DependencyProperty AllowStaggerProperty;
		public static readonly DependencyProperty MinIndentProperty;
		/// <summary>
		/// Registers the three flags with a default of true and MinIndent with a default of 5. Each
		/// callback casts the sender back to this type and forwards the new value. WPF runs a
		/// callback only when the effective value changes, so setting MinIndent to 5 on a fresh
		/// instance never reaches Source.
		/// </summary>
		static SpreadsheetAxisLabelOverlappingOptions() {
			var ownerType = typeof(SpreadsheetAxisLabelOverlappingOptions);
			AllowHideProperty = DependencyProperty.Register("AllowHide", typeof(bool), ownerType, new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnAllowHideChanged((bool)e.NewValue)));
			AllowRotateProperty = DependencyProperty.Register("AllowRotate", typeof(bool), ownerType, new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnAllowRotateChanged((bool)e.NewValue)));
			AllowStaggerProperty = DependencyProperty.Register("AllowStagger", typeof(bool), ownerType, new FrameworkPropertyMetadata(true, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnAllowStaggerChanged((bool)e.NewValue)));
			MinIndentProperty = DependencyProperty.Register("MinIndent", typeof(int), ownerType, new FrameworkPropertyMetadata(5, (d, e) => ((SpreadsheetAxisLabelOverlappingOptions)d).OnMinIndentChanged((int)e.NewValue)));
		}
		public bool AllowHide {
			get { return (bool)GetValue(AllowHideProperty); }
			set { SetValue(AllowHideProperty, value); }
		}
		public bool AllowRotate {
			get { return (bool)GetValue(AllowRotateProperty); }
			set { SetValue(AllowRotateProperty, value); }
		}
		public bool AllowStagger {
			get { return (bool)GetValue(AllowStaggerProperty); }
			set { SetValue(AllowStaggerProperty, value); }
		}
		public int MinIndent {
			get { return (int)GetValue(MinIndentProperty); }
			set { SetValue(MinIndentProperty, value); }
		}
		/// <summary>
		/// Each handler passes the Source assignment to UpdateSourceProperty as a delegate instead
		/// of writing to Source directly.
		/// </summary>
		void OnAllowHideChanged(bool value) {
			UpdateSourceProperty(()=>Source.AllowHide = value);
		}
		void OnAllowRotateChanged(bool value) {
			UpdateSourceProperty(()=>Source.AllowRotate = value);
		}
		void OnAllowStaggerChanged(bool value) {
			UpdateSourceProperty(()=>Source.AllowStagger = value);
		}
		void OnMinIndentChanged(int value) {
			UpdateSourceProperty(()=>Source.MinIndent = value);
		}
		/// <summary>
		/// Skips values still at their defaults, so Source keeps its own setting there. For
		/// example, MinIndent 5 is not copied but MinIndent 8 is.
		/// </summary>
		protected override void UpdateSourceProperties() {
			if (AllowHide != (bool)GetDefaultValue(AllowHideProperty))
				Source.AllowHide = AllowHide;
			if (AllowRotate != (bool)GetDefaultValue(AllowRotateProperty))
				Source.AllowRotate = AllowRotate;
			if (AllowStagger != (bool)GetDefaultValue(AllowStaggerProperty))
				Source.AllowStagger = AllowStagger;
			if (MinIndent != (int)GetDefaultValue(MinIndentProperty))
				Source.MinIndent = MinIndent;
		}
		/// <summary>
		/// The names must match the registered property names exactly, and an unknown name is
		/// ignored. SetCurrentValue changes the value without replacing a local value or binding,
		/// and value must already be a boxed bool or int.
		/// </summary>
		protected override void UpdateProperty(string propertyName, object value) {
			if (propertyName == "AllowHide")
				this.SetCurrentValue(AllowHideProperty, value);
			else if (propertyName == "AllowRotate")
				this.SetCurrentValue(AllowRotateProperty, value);
			else if (propertyName == "AllowStagger")
				this.SetCurrentValue(AllowStaggerProperty, value);
			else if (propertyName == "MinIndent")
				this.SetCurrentValue(MinIndentProperty, value);
		}
		/// <summary>
		/// Uses the public setters, so each value that differs from the current one raises its
		/// change callback and is forwarded to Source again.
		/// </summary>
		protected override void UpdateAllProperties() {
			AllowHide = Source.AllowHide;
			AllowRotate = Source.AllowRotate;
			AllowStagger = Source.AllowStagger;
			MinIndent = Source.MinIndent;
		}
	}
}
