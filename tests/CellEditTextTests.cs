/* Tests of the text a cell is edited from (src/Internal/CellEditText.cs), reached by reflection. */
using CultureInfo = System.Globalization.CultureInfo;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Model;
using Xunit;

namespace DevExpress.Garsator.Spreadsheet.Tests {
	public class CellEditTextTests {
		[Fact]
		public void FormattedNumbersAreEditedAsTheirValueWithAllDigits() {
			Worksheet sheet = new DocumentModel().ActiveSheet;
			Cell percent = sheet.GetCell(0, 0);
			percent.FormatInfo.NumberFormatInfo = new NumberFormatInfo("0.00%");
			percent.Value = new VariantValue(0.5);
			Cell general = sheet.GetCell(0, 1);
			general.Value = new VariantValue(1.23456789012345);
			System.Reflection.MethodInfo get = typeof(LinePatternProvider).Assembly.GetType("DevExpress.Garsator.Spreadsheet.Internal.CellEditText").GetMethod("Get");
			Assert.Equal("0.5", get.Invoke(null, new object[] { percent, CultureInfo.InvariantCulture }));
			Assert.Equal("1.23456789012345", get.Invoke(null, new object[] { general, CultureInfo.InvariantCulture }));
		}
	}
}
