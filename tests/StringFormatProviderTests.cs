/* Tests of the cell text formats (src/Internal/StringFormatProvider.cs). */
using System.Drawing;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Internal;
using Xunit;

namespace DevExpress.Garsator.Spreadsheet.Tests {
	public class StringFormatProviderTests {
		[Fact]
		public void HashOfTheDocumentedExampleIs81() {
			Assert.Equal(81, StringFormatProvider.CalculateAlignmentHash((XlHorizontalAlignment)2, (XlVerticalAlignment)1, false));
		}
		[Fact]
		public void EachCombinationHasItsOwnEntry() {
			int horizontalCount = (int)XlHorizontalAlignment.Distributed + 1;
			int verticalCount = (int)XlVerticalAlignment.Distributed + 1;
			Assert.Equal(2 * horizontalCount * verticalCount, StringFormatProvider.StringFormats.Count);
		}
		[Fact]
		public void EntryFollowsItsSettings() {
			StringFormat wrapped = StringFormatProvider.StringFormats[StringFormatProvider.CalculateAlignmentHash(XlHorizontalAlignment.Right, XlVerticalAlignment.Top, true)];
			Assert.Equal(StringAlignment.Far, wrapped.Alignment);
			Assert.Equal(StringAlignment.Near, wrapped.LineAlignment);
			Assert.Equal((StringFormatFlags)0, wrapped.FormatFlags & StringFormatFlags.NoWrap);
			StringFormat unwrapped = StringFormatProvider.StringFormats[StringFormatProvider.CalculateAlignmentHash(XlHorizontalAlignment.CenterContinuous, XlVerticalAlignment.Justify, false)];
			Assert.Equal(StringAlignment.Center, unwrapped.Alignment);
			Assert.Equal(StringAlignment.Far, unwrapped.LineAlignment);
			Assert.Equal(StringFormatFlags.NoWrap, unwrapped.FormatFlags & StringFormatFlags.NoWrap);
		}
	}
}
