/* Stand-in for the engine's localization: a localizer per string-id enum, the active one of which answers
   every lookup, and the converters and caption helpers built on it. */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using DevExpress.Office.Localization;
using DevExpress.Utils.Localization;

namespace DevExpress.Utils.Localization {
	public abstract class XtraLocalizer<T> where T : struct {
		static XtraLocalizer<T> active;
		readonly Dictionary<T, string> strings = new Dictionary<T, string>();
		protected XtraLocalizer() {
			PopulateStringTable();
		}
		public static XtraLocalizer<T> Active { get { return active; } set { active = value; } }
		protected abstract void PopulateStringTable();
		protected void AddString(T id, string text) {
			strings[id] = text;
		}
		public virtual string GetLocalizedString(T id) {
			string text;
			return strings.TryGetValue(id, out text) ? text : id.ToString();
		}
	}
}
namespace DevExpress.SyvoRia.Localization {
	public enum SyvoRiaStringId {
		Caption_ChartStyle,
		CellStyleGalleryGroupCustom,
		CellStyleGalleryGroupDataAndModel,
		CellStyleGalleryGroupGoodBadAndNeutral,
		CellStyleGalleryGroupNumberFormat,
		CellStyleGalleryGroupThemedCellStyles,
		CellStyleGalleryGroupTitles,
		ChangeNumberFormat_More,
		ChartLayout,
		CommanPivotTableStyleGallery1Style,
		CommanTableStyleGallery1Style,
		CommandStyleGalleryDark,
		CommandStyleGalleryLight,
		CommandStyleGalleryMedium,
		CommandStyleGalleryNoneStyle,
		CommandTableStyleGalleryCustomGroupHeader,
		CommandTableStyleGalleryDarkGroupHeader,
		CommandTableStyleGalleryLightGroupHeader,
		CommandTableStyleGalleryMediumGroupHeader,
		CondFormattingPreviewText,
		CondFormatting_NoPreview,
		CondFormatting_YrTxt,
		FormattingPreviewText,
		MenuBar_DataMenu,
		MsgValueMustBeBetween01_BlankBlankBlank02,
		Msg_CellAlignmentIndentValueError,
		TabName_Home_Group_Borders_None
	}
	public class SyvoRiaLocalizer : XtraLocalizer<SyvoRiaStringId> {
		static SyvoRiaLocalizer() {
			if (Active == null)
				Active = new SyvoRiaLocalizer();
		}
		public static string GetString(SyvoRiaStringId id) {
			return Active.GetLocalizedString(id);
		}
		protected override void PopulateStringTable() {
			AddString(SyvoRiaStringId.Caption_ChartStyle, "Style");
			AddString(SyvoRiaStringId.CellStyleGalleryGroupCustom, "Custom");
			AddString(SyvoRiaStringId.CellStyleGalleryGroupDataAndModel, "Data and Model");
			AddString(SyvoRiaStringId.CellStyleGalleryGroupGoodBadAndNeutral, "Good, Bad and Neutral");
			AddString(SyvoRiaStringId.CellStyleGalleryGroupNumberFormat, "Number Format");
			AddString(SyvoRiaStringId.CellStyleGalleryGroupThemedCellStyles, "Themed Cell Styles");
			AddString(SyvoRiaStringId.CellStyleGalleryGroupTitles, "Titles and Headings");
			AddString(SyvoRiaStringId.ChangeNumberFormat_More, "More Number Formats...");
			AddString(SyvoRiaStringId.ChartLayout, "Layout");
			AddString(SyvoRiaStringId.CommanPivotTableStyleGallery1Style, "Pivot Style");
			AddString(SyvoRiaStringId.CommanTableStyleGallery1Style, "Table Style");
			AddString(SyvoRiaStringId.CommandStyleGalleryDark, "Dark");
			AddString(SyvoRiaStringId.CommandStyleGalleryLight, "Light");
			AddString(SyvoRiaStringId.CommandStyleGalleryMedium, "Medium");
			AddString(SyvoRiaStringId.CommandStyleGalleryNoneStyle, "None");
			AddString(SyvoRiaStringId.CommandTableStyleGalleryCustomGroupHeader, "Custom");
			AddString(SyvoRiaStringId.CommandTableStyleGalleryDarkGroupHeader, "Dark");
			AddString(SyvoRiaStringId.CommandTableStyleGalleryLightGroupHeader, "Light");
			AddString(SyvoRiaStringId.CommandTableStyleGalleryMediumGroupHeader, "Medium");
			AddString(SyvoRiaStringId.CondFormattingPreviewText, "AaBbCcYyZz");
			AddString(SyvoRiaStringId.CondFormatting_NoPreview, "No Format Set");
			AddString(SyvoRiaStringId.CondFormatting_YrTxt, "AaBbCcYyZz");
			AddString(SyvoRiaStringId.FormattingPreviewText, "AaBbCcYyZz");
			AddString(SyvoRiaStringId.MenuBar_DataMenu, "&Data");
			AddString(SyvoRiaStringId.MsgValueMustBeBetween01_BlankBlankBlank02, "The value must be between {0} and {1}.");
			AddString(SyvoRiaStringId.Msg_CellAlignmentIndentValueError, "The indent must be a whole number between 0 and 250.");
			AddString(SyvoRiaStringId.TabName_Home_Group_Borders_None, "No Border");
		}
	}
}
namespace DevExpress.Office.Localization {
	public enum OfficeStringId {
		UnitAbbreviation_Document,
		UnitAbbreviation_Inch,
		UnitAbbreviation_Millimeter,
		UnitAbbreviation_Centimeter,
		UnitAbbreviation_Point
	}
	public class OfficeLocalizer : XtraLocalizer<OfficeStringId> {
		static OfficeLocalizer() {
			if (Active == null)
				Active = new OfficeLocalizer();
		}
		public static string GetString(OfficeStringId id) {
			return Active.GetLocalizedString(id);
		}
		protected override void PopulateStringTable() {
			AddString(OfficeStringId.UnitAbbreviation_Document, " doc");
			AddString(OfficeStringId.UnitAbbreviation_Inch, "\"");
			AddString(OfficeStringId.UnitAbbreviation_Millimeter, " mm");
			AddString(OfficeStringId.UnitAbbreviation_Centimeter, " cm");
			AddString(OfficeStringId.UnitAbbreviation_Point, " pt");
		}
	}
}
namespace DevExpress.Office {
	public enum DocumentUnit {
		Document,
		Inch,
		Millimeter,
		Centimeter,
		Point
	}
}
namespace DevExpress.Office.Design.Internal {
	public static class UIUnit {
		static readonly Dictionary<DevExpress.Office.DocumentUnit, OfficeStringId> unitAbbreviationDictionary = new Dictionary<DevExpress.Office.DocumentUnit, OfficeStringId>() {
			{ DevExpress.Office.DocumentUnit.Document, OfficeStringId.UnitAbbreviation_Document },
			{ DevExpress.Office.DocumentUnit.Inch, OfficeStringId.UnitAbbreviation_Inch },
			{ DevExpress.Office.DocumentUnit.Millimeter, OfficeStringId.UnitAbbreviation_Millimeter },
			{ DevExpress.Office.DocumentUnit.Centimeter, OfficeStringId.UnitAbbreviation_Centimeter },
			{ DevExpress.Office.DocumentUnit.Point, OfficeStringId.UnitAbbreviation_Point }
		};
		public static Dictionary<DevExpress.Office.DocumentUnit, OfficeStringId> UnitAbbreviationDictionary { get { return unitAbbreviationDictionary; } }
	}
}
namespace DevExpress.Office.Internal {
	public class BarItemCaptionConverter {
		public string RemoveShortcuts(string caption) {
			if (string.IsNullOrEmpty(caption))
				return caption;
			StringBuilder result = new StringBuilder(caption.Length);
			for (int i = 0; i < caption.Length; i++) {
				if (caption[i] == '&' && i + 1 < caption.Length)
					i++;
				result.Append(caption[i]);
			}
			return result.ToString();
		}
	}
}
namespace DevExpress.Utils.Commands {
	public static class KeysConverter {
		public static string ToString(Keys keys) {
			Keys key = keys & Keys.KeyCode;
			if (key == Keys.None)
				return string.Empty;
			StringBuilder result = new StringBuilder();
			if ((keys & Keys.Control) != 0)
				result.Append("Ctrl+");
			if ((keys & Keys.Shift) != 0)
				result.Append("Shift+");
			if ((keys & Keys.Alt) != 0)
				result.Append("Alt+");
			result.Append(key.ToString());
			return result.ToString();
		}
	}
}
