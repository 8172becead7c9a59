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
			Cell currency = sheet.GetCell(0, 2);
			currency.FormatInfo.NumberFormatInfo = new NumberFormatInfo("CHF #,##0.00");
			currency.Value = new VariantValue(1234.5);
			// CellEditText is named only by string, so it is looked up in the assembly that holds
			// LinePatternProvider. Assembly.GetType returns null for an unknown name, and the test
			// would then fail with a NullReferenceException rather than an assertion. GetMethod
			// with a name alone finds only a public method, and Invoke with a null target requires
			// Get to be static and to take the cell and the culture in that order.
			System.Reflection.MethodInfo get = typeof(LinePatternProvider).Assembly.GetType("DevExpress.Garsator.Spreadsheet.Internal.CellEditText").GetMethod("Get");
			// The percent format would show 50.00%, but the edit text is the stored 0.5, so the
			// format is not applied.
			Assert.Equal("0.5", get.Invoke(null, new object[] { percent, CultureInfo.InvariantCulture }));
			// All fifteen significant digits of the stored double come back, with no rounding to a
			// display precision.
			Assert.Equal("1.23456789012345", get.Invoke(null, new object[] { general, CultureInfo.InvariantCulture }));
			// The currency prefix, the group separator and the fixed two decimals are all dropped:
			// 1234.5 stays 1234.5, not CHF 1,234.50.
			Assert.Equal("1234.5", get.Invoke(null, new object[] { currency, CultureInfo.InvariantCulture }));
		}
		[Fact]
		public void DateAndTimeCodesAreEditedAsTheirDateAndTime() {
			Worksheet sheet = new DocumentModel().ActiveSheet;
			Cell date = sheet.GetCell(0, 0);
			date.FormatInfo.NumberFormatInfo = new NumberFormatInfo("d-mmm-yy");
			// ToOADate turns the date into the serial day number that the cell stores as a plain
			// double.
			date.Value = new VariantValue(new System.DateTime(2023, 3, 5).ToOADate());
			Cell time = sheet.GetCell(0, 1);
			time.FormatInfo.NumberFormatInfo = new NumberFormatInfo("h:mm AM/PM");
			time.Value = new VariantValue(new System.DateTime(2023, 3, 5, 13, 7, 0).ToOADate());
			System.Reflection.MethodInfo get = typeof(LinePatternProvider).Assembly.GetType("DevExpress.Garsator.Spreadsheet.Internal.CellEditText").GetMethod("Get");
			// The d-mmm-yy format would show 5-Mar-23, but the edit text follows the invariant
			// culture's MM/dd/yyyy short date instead.
			Assert.Equal("03/05/2023", get.Invoke(null, new object[] { date, CultureInfo.InvariantCulture }));
			// The time format carries no date, yet the edit text gives both date and time in the
			// invariant MM/dd/yyyy HH:mm:ss form. The format's AM/PM does not carry over, so 1:07
			// PM becomes 13:07:00.
			Assert.Equal("03/05/2023 13:07:00", get.Invoke(null, new object[] { time, CultureInfo.InvariantCulture }));
		}
	}
}
