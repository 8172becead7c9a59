/*
 * Paints a cell fill in a WPF drawing context. A gradient fill, when present, goes to its own
 * overload. Otherwise the pattern fill is painted as a solid rectangle in its back color. A back
 * color that matches the default window background is first swapped for the document's skin back
 * color.
 */
using System.Windows;
using DevExpress.SyvoRia.Model;
using DevExpress.Office.Model;
using System.Windows.Media;
namespace DevExpress.Garsator.Spreadsheet.UI {
	#region DisplayFillPainter
	public class DisplayFillPainter {
		public void Draw(DocumentModel documentModel, Rect fillBounds, DisplayFill fill, DrawingContext dc) {
			DisplayGradientFill displayGradientFill = fill.GradientFill;
			if (displayGradientFill != null)
				Draw(documentModel, fillBounds, displayGradientFill, dc);
			else
				Draw(documentModel, fillBounds, fill.PatternFill, dc);
		}
		#region GradientFill
		public void Draw(DocumentModel documentModel, Rect fillBounds, DisplayGradientFill fill, DrawingContext dc) {
		}
		#endregion
		#region PatternFill
		public void Draw(DocumentModel documentModel, Rect fillBounds, DisplayPatternFill fill, DrawingContext dc) {
			// When the fore color is not used, the back color is compared with the default
			// background by resolved RGB, through the palette and theme colors. If they match, the
			// skin back color is written into fill.BackColor, which changes the fill object
			// itself.
			if (!fill.ShouldUseForeColor) {
				int backColorIndex = DevExpress.Office.Model.ColorModelInfo.GetColorIndex(documentModel.Cache.ColorModelInfoCache, fill.BackColor);
				int windowBackIndex = DevExpress.Office.Model.ColorModelInfo.GetDefaultBackgroundColorIndex(documentModel.Cache.ColorModelInfoCache);
				ColorModelInfo fillBackMci = documentModel.Cache.ColorModelInfoCache[backColorIndex];
				ColorModelInfo windowBackMci = documentModel.Cache.ColorModelInfoCache[windowBackIndex];
				System.Drawing.Color backRgb = fillBackMci.ToRgb(documentModel.StyleSheet.Palette, documentModel.OfficeTheme.Colors);
				System.Drawing.Color windowBackRgb = windowBackMci.ToRgb(documentModel.StyleSheet.Palette, documentModel.OfficeTheme.Colors);
				if (backRgb == windowBackRgb)
					fill.BackColor = documentModel.SkinBackColor;
			}
			DrawCore(documentModel, fill.BackColor, fillBounds, dc);
		}
		void DrawCore(DocumentModel documentModel, System.Drawing.Color backColor, Rect fillBounds, DrawingContext dc) {
			// Transparent or empty colors draw nothing. The brush is frozen, so it cannot change
			// and needs no change tracking while it renders.
			if (!DevExpress.Utils.DXColor.IsTransparentOrEmpty(backColor)) {
				Brush brush = new SolidColorBrush(DevExpress.Garsator.Spreadsheet.Extensions.Internal.ColorExtensions.ToWpfColor(backColor));
				brush.Freeze();
				dc.DrawRectangle(brush, null, fillBounds);
			}
		}
		#endregion
	}
	#endregion
}
