/*
 * Lists three hyperlink targets: file or web page, document location, email.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public enum HyperlinkType {
		ExistingFileOrWebPage,
		PlaceInThisDocument,
		EmailAddress
	}
}
