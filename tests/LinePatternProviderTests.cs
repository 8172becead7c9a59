/* Tests of the border line patterns (src/Internal/LinePatternProvider.cs). */
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Internal;
using Xunit;

// The test classes run one after another: Mono can fail to read the library's metadata when two of them load it at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DevExpress.Garsator.Spreadsheet.Tests {
	public class LinePatternProviderTests {
		[Fact]
		public void MappedStyleReturnsItsStoredPattern() {
			float[] pattern = LinePatternProvider.GetPattern(XlBorderLineStyle.Dashed);
			Assert.Equal(new float[] { 2, 2 }, pattern);
			Assert.Same(pattern, LinePatternProvider.GetPattern(XlBorderLineStyle.Dashed));
		}
		[Fact]
		public void UnmappedStyleGetsAFreshSolidPattern() {
			float[] pattern = LinePatternProvider.GetPattern(XlBorderLineStyle.Thin);
			Assert.Equal(new float[] { 1 }, pattern);
			Assert.NotSame(pattern, LinePatternProvider.GetPattern(XlBorderLineStyle.Thin));
		}
		[Fact]
		public void SlantDashDotHoldsTheDashDotValuesInItsOwnArray() {
			float[] slant = LinePatternProvider.GetPattern(XlBorderLineStyle.SlantDashDot);
			float[] dashDot = LinePatternProvider.GetPattern(XlBorderLineStyle.DashDot);
			Assert.Equal(dashDot, slant);
			Assert.NotSame(dashDot, slant);
		}
	}
}
