/* Tests of a hyperlink dialog's link target (src/Forms/Bookmark.cs). */
using DevExpress.Garsator.Spreadsheet.Forms;
using Xunit;

namespace DevExpress.Garsator.Spreadsheet.Tests {
	public class BookmarkTests {
		[Fact]
		public void NamesAndReferencesKeepTheirOrderDuplicatesAndNulls() {
			Bookmark bookmark = new Bookmark("Sheet1");
			bookmark.AddDefinedName("Total");
			bookmark.AddDefinedName(null);
			bookmark.AddDefinedName("Total");
			bookmark.AddCellReference("A1");
			Assert.Equal("Sheet1", bookmark.Name);
			Assert.Equal(new string[] { "Total", null, "Total" }, bookmark.DefinedNames);
			Assert.Equal(new string[] { "A1" }, bookmark.CellReferences);
		}
	}
}
