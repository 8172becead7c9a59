/*
 * Struct whose only member is a shared, settable static string.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public struct CheckBoxId {
		public static string checkBoxId;
	}
}
