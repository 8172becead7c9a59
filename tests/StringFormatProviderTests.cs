/* Tests of the cell text formats (src/Internal/StringFormatProvider.cs). The provider is internal; the
   tests reach it by reflection, since a friend assembly would make Mono read the library's WPF attributes. */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Internal;
using Xunit;

namespace DevExpress.Garsator.Spreadsheet.Tests {
	public class StringFormatProviderTests {
		/// <summary>
		/// The internal type is found by its full name through the assembly of a public type; if
		/// the name is wrong, GetType returns null and every helper below fails with a
		/// NullReferenceException.
		/// </summary>
		static readonly Type provider = typeof(LinePatternProvider).Assembly.GetType("DevExpress.Garsator.Spreadsheet.Internal.StringFormatProvider");
		/// <summary>
		/// GetMethod with a name alone finds only public members, so the hash method must stay
		/// public and static; the enums are boxed and exceptions come back wrapped in
		/// TargetInvocationException.
		/// </summary>
		static int CalculateAlignmentHash(XlHorizontalAlignment horizontal, XlVerticalAlignment vertical, bool wrapText) {
			return (int)provider.GetMethod("CalculateAlignmentHash").Invoke(null, new object[] { horizontal, vertical, wrapText });
		}
		static Dictionary<int, StringFormat> StringFormats {
			get { return (Dictionary<int, StringFormat>)provider.GetProperty("StringFormats").GetValue(null); }
		}
		[Fact]
		public void HashOfTheDocumentedExampleIs81() {
			// Raw underlying values are cast, so the test pins the hash for these numbers whatever
			// the enum members are called.
			Assert.Equal(81, CalculateAlignmentHash((XlHorizontalAlignment)2, (XlVerticalAlignment)1, false));
		}
		[Fact]
		public void EachCombinationHasItsOwnEntry() {
			int horizontalCount = (int)XlHorizontalAlignment.Distributed + 1;
			int verticalCount = (int)XlVerticalAlignment.Distributed + 1;
			// The expected size assumes both enums are numbered from 0 through Distributed,
			// doubled for the wrap flag.
			Assert.Equal(2 * horizontalCount * verticalCount, StringFormats.Count);
		}
		[Fact]
		public void EntryFollowsItsSettings() {
			StringFormat wrapped = StringFormats[CalculateAlignmentHash(XlHorizontalAlignment.Right, XlVerticalAlignment.Top, true)];
			Assert.Equal(StringAlignment.Far, wrapped.Alignment);
			Assert.Equal(StringAlignment.Near, wrapped.LineAlignment);
			// Masking checks only NoWrap, ignoring other flags; wrapping must leave it clear.
			Assert.Equal((StringFormatFlags)0, wrapped.FormatFlags & StringFormatFlags.NoWrap);
			StringFormat unwrapped = StringFormats[CalculateAlignmentHash(XlHorizontalAlignment.CenterContinuous, XlVerticalAlignment.Justify, false)];
			Assert.Equal(StringAlignment.Center, unwrapped.Alignment);
			Assert.Equal(StringAlignment.Far, unwrapped.LineAlignment);
			Assert.Equal(StringFormatFlags.NoWrap, unwrapped.FormatFlags & StringFormatFlags.NoWrap);
		}
	}
}
