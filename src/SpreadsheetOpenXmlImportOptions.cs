/*
 * Mirrors a decryption password and a calculation-mode override onto the wrapped
 * OpenXmlDocumentImporterOptions held in Source. Setting either dependency property runs its
 * change callback, which writes the value to Source through UpdateSourceProperty. Changes reported
 * from Source come back through UpdateProperty. UpdateSourceProperties pushes only non-default
 * values, while UpdateAllProperties copies both values from Source.
 */
using System;
using DevExpress.SyvoRia.Import;
using System.Windows;
using System.ComponentModel;
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetOpenXmlImportOptions: SpreadsheetOptionsBase<OpenXmlDocumentImporterOptions> {
		public static readonly DependencyProperty EncryptionPasswordProperty;
		public static readonly DependencyProperty OverrideCalculationModeProperty;
		static SpreadsheetOpenXmlImportOptions() {
			Type ownerClass = typeof(SpreadsheetOpenXmlImportOptions);
			// The default is an empty string, and each change is routed to the instance handler
			// with the new value.
			EncryptionPasswordProperty = DependencyProperty.Register("EncryptionPassword", typeof(string), ownerClass, new FrameworkPropertyMetadata(string.Empty, (d, e) => {
				((SpreadsheetOpenXmlImportOptions)d).OnEncryptionPasswordChanged((string)e.NewValue);
			}));
			OverrideCalculationModeProperty = DependencyProperty.Register("OverrideCalculationMode", typeof(CalculationModeOverride), ownerClass, new FrameworkPropertyMetadata(CalculationModeOverride.None, (d, e) => {
				((SpreadsheetOpenXmlImportOptions)d).OnOverrideCalculationModeChanged((CalculationModeOverride)e.NewValue);
			}));
		}
		#region Properties
		/// <summary>
		/// Hidden from the property grid, IntelliSense and designer serialization.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string EncryptionPassword { get { return (string)GetValue(EncryptionPasswordProperty); } set { SetValue(EncryptionPasswordProperty, value); } }
		public CalculationModeOverride OverrideCalculationMode { get { return (CalculationModeOverride)GetValue(OverrideCalculationModeProperty); } set { SetValue(OverrideCalculationModeProperty, value); } }
		#endregion
		void OnEncryptionPasswordChanged(string value) {
			UpdateSourceProperty(() => { Source.EncryptionPassword = value; });
		}
		void OnOverrideCalculationModeChanged(CalculationModeOverride value) {
			UpdateSourceProperty(() => { Source.OverrideCalculationMode = value; });
		}
		protected override void UpdateSourceProperties() {
			// Only values that differ from the defaults are pushed, so an empty password or None
			// leaves whatever Source already holds untouched.
			if(EncryptionPassword != (string)GetDefaultValue(EncryptionPasswordProperty)) {
				Source.EncryptionPassword = EncryptionPassword;
			}
			if(OverrideCalculationMode != (CalculationModeOverride)GetDefaultValue(OverrideCalculationModeProperty)) {
				Source.OverrideCalculationMode = OverrideCalculationMode;
			}
		}
		protected override void UpdateProperty(string propertyName, object value) {
			// SetCurrentValue keeps any existing binding, and the change callback still fires;
			// unknown names are ignored.
			if(propertyName == "EncryptionPassword")
				this.SetCurrentValue(EncryptionPasswordProperty, value);
			else if(propertyName == "OverrideCalculationMode")
				this.SetCurrentValue(OverrideCalculationModeProperty, value);
		}
		protected override void UpdateAllProperties() {
			// These are plain local sets, so each callback writes the value back to Source.
			EncryptionPassword = Source.EncryptionPassword;
			OverrideCalculationMode = Source.OverrideCalculationMode;
		}
	}
}
