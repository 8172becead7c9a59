/*
 * Loads an SVG icon from embedded resources. The resource name is a fixed prefix plus Name, read
 * from the Office assembly when UseOfficeImage is set and from the spreadsheet assembly otherwise.
 * A missing resource gives a null stream.
 */
using DevExpress.Office;
using DevExpress.Garsator.Core;
using System;
using DevExpress.SyvoRia;

namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetSvgImageExtension : SvgImageSourceExtension {
		public string Name { get; set; }
		public bool UseOfficeImage { get; set; }
		protected override System.IO.Stream CreateSvgStream(IServiceProvider serviceProvider) {
			string prefix = UseOfficeImage ? "DevExpress.Office.Images.Svg." : "DevExpress.SyvoRia.Images.Svg.";
			string resourceName = prefix + Name;
			System.Reflection.Assembly assembly = UseOfficeImage ? typeof(IDocumentModel).Assembly : typeof(ISpreadsheetControl).Assembly;
			return assembly.GetManifestResourceStream(resourceName);
		}
	}
}
