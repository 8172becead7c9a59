/*
 * Turns a cell's font, color and alignment into the WPF text settings that views use to draw the
 * cell's text.
 */
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Garsator.Spreadsheet.UI;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class TextInfoCalculator {
		public static CellStyleGalleryItemTextSettings CalculateCellStyleGalleryItemTextSettings(Font font, System.Drawing.Color foreColor, XlHorizontalAlignment alignment) {
			CellStyleGalleryItemTextSettings settings = new CellStyleGalleryItemTextSettings();
			SetFont(settings, font);
			SolidColorBrush foreground = new SolidColorBrush(foreColor.ToWpfColor());
			foreground.Freeze();
			settings.Foreground = foreground;
			settings.TextTrimming = TextTrimming.CharacterEllipsis;
			settings.TextDecorations = GetTextDecorations(font);
			settings.HorizontalAlignment = alignment == XlHorizontalAlignment.Center || alignment == XlHorizontalAlignment.CenterContinuous ? HorizontalAlignment.Center : alignment == XlHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			return settings;
		}
		static void SetFont(TextSettingsBase settings, Font font) {
			settings.FontFamily = new System.Windows.Media.FontFamily(font.FontFamily.Name);
			settings.FontSize = font.SizeInPoints * 96 / 72;
			settings.FontStyle = font.Italic ? FontStyles.Italic : FontStyles.Normal;
			settings.FontWeight = font.Bold ? FontWeights.Bold : FontWeights.Normal;
			settings.TextWrapping = TextWrapping.NoWrap;
		}
		static TextDecorationCollection GetTextDecorations(Font font) {
			TextDecorationCollection decorations = new TextDecorationCollection();
			if (font.Underline)
				decorations.Add(TextDecorations.Underline);
			if (font.Strikeout)
				decorations.Add(TextDecorations.Strikethrough);
			decorations.Freeze();
			return decorations;
		}
	}
}
