/*
 * A gallery group tied to the spreadsheet command that supplies its caption and list-box icon.
 */
using DevExpress.Garsator.Bars;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class CommandGalleryItemGroup : GalleryItemGroup {
		public CommandGalleryItemGroup (SpreadsheetUICommand command) {
			this.Command = command;
		}
		public SpreadsheetUICommand Command { get; set; }
	}
}
