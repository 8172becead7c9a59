/*
 * Converts SpreadsheetControlStringId keys to text through the localizer that is active at the
 * time of each lookup.
 */
#region using
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Spreadsheet.Localization;
#endregion
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetControlStringIdConverter : StringIdConverter<SpreadsheetControlStringId> {
		/// <summary>
		/// Does one lookup and discards the result, before any Localizer property is read.
		/// </summary>
		static SpreadsheetControlStringIdConverter() {
			GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_UnprotectSheetFormPassword);
		}
		protected override XtraLocalizer<SpreadsheetControlStringId> Localizer { get { return XtraLocalizer<SpreadsheetControlStringId>.Active; } }
	}
}
