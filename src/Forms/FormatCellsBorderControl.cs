/*
 * The Border page of the Format Cells dialog: the line style and color, the None and Outline
 * presets and the borders of each side. BorderLineStyleCaptionTable names every line style.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormatCellsBorderControl : UserControl {
		/// <summary>
		/// Filled once, the first time the type is used, so the captions come from the localizer at
		/// that moment and stay for the life of the process.
		/// </summary>
		static readonly Dictionary<XlBorderLineStyle, string> borderLineStyleCaptionTable = CreateBorderLineStyleCaptionTable();
		/// <summary>
		/// Every caller gets the same dictionary instance, so an entry changed through it is seen
		/// everywhere.
		/// </summary>
		public static Dictionary<XlBorderLineStyle, string> BorderLineStyleCaptionTable { get { return borderLineStyleCaptionTable; } }
		/// <summary>
		/// Gives one caption per line style, each from its own string id. Add throws on a repeated
		/// key, so a style listed twice would make the type's static initialization fail.
		/// </summary>
		static Dictionary<XlBorderLineStyle, string> CreateBorderLineStyleCaptionTable() {
			Dictionary<XlBorderLineStyle, string> result = new Dictionary<XlBorderLineStyle, string>();
			result.Add(XlBorderLineStyle.None, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleNone));
			result.Add(XlBorderLineStyle.Hair, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleHair));
			result.Add(XlBorderLineStyle.Dotted, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDotted));
			result.Add(XlBorderLineStyle.DashDotDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashDotDot));
			result.Add(XlBorderLineStyle.DashDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashDot));
			result.Add(XlBorderLineStyle.Dashed, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDashed));
			result.Add(XlBorderLineStyle.Thin, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleThin));
			result.Add(XlBorderLineStyle.MediumDashDotDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleMediumDashDotDot));
			result.Add(XlBorderLineStyle.SlantDashDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleSlantDashDot));
			result.Add(XlBorderLineStyle.MediumDashDot, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleMediumDashDot));
			result.Add(XlBorderLineStyle.MediumDashed, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleMediumDashed));
			result.Add(XlBorderLineStyle.Medium, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleMedium));
			result.Add(XlBorderLineStyle.Thick, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleThick));
			result.Add(XlBorderLineStyle.Double, GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_BorderStyleDouble));
			return result;
		}
		public FormatCellsBorderControl() {
			InitializeComponent();
		}
		/// <summary>
		/// The cast runs on each use. A data context of another type throws InvalidCastException,
		/// and a null one gives null, so the calls below then throw NullReferenceException.
		/// </summary>
		FormatCellsViewModel ViewModel { get { return (FormatCellsViewModel)DataContext; } }
		/// <summary>
		/// The None and Outline buttons only forward to the view model, which decides which sides
		/// change. The border preview redraws on whatever change notifications those methods raise.
		/// </summary>
		void OnNoneClick(object sender, RoutedEventArgs e) {
			ViewModel.SetNoBorders();
		}
		void OnOutlineClick(object sender, RoutedEventArgs e) {
			ViewModel.SetOutlineBorders();
		}
	}
}
