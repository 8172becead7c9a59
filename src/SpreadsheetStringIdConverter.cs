/*
 * Converts SyvoRiaStringId keys to text through the localizer that is active when each
 * lookup is made.
 */
#region using
using DevExpress.Utils;
using DevExpress.Utils.Localization;
using DevExpress.Garsator.Core;
using DevExpress.SyvoRia.Localization;
#endregion
namespace DevExpress.Garsator.Spreadsheet {
	public class SpreadsheetStringIdConverter : StringIdConverter<SyvoRiaStringId> {
		/// <summary>
		/// Does one lookup and discards its result before any Localizer is read.
		/// </summary>
		static SpreadsheetStringIdConverter() {
			SyvoRiaLocalizer.GetString(SyvoRiaStringId.MenuBar_DataMenu);
		}
		protected override XtraLocalizer<SyvoRiaStringId> Localizer { get { return XtraLocalizer<SyvoRiaStringId>.Active; } }
	}
}
