/*
 * Turns the engine's font of a cell, its color and alignment into the WPF text settings that an editor,
 * the worksheet view or the cell style gallery draws the text with: family, size in device-independent
 * pixels, style, weight, underline and strikeout, and the color (or the given default when there is none).
 */
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Garsator.Spreadsheet.UI;
using DevExpress.Office.Drawing;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class TextInfoCalculator {
		public static TextSettings CalculateTextSettings(FontInfo font, System.Drawing.Color foreColor, System.Windows.Media.Color defaultForeground) {
			TextSettings result = new TextSettings();
			result.Font = font.Font;
			SetFont(result, font.Font);
			result.TextDecorations = GetTextDecorations(font.Font);
			result.Foreground = foreColor.IsEmpty ? defaultForeground : foreColor.ToWpfColor();
			return result;
		}
		public static CellStyleGalleryItemTextSettings CalculateCellStyleGalleryItemTextSettings(Font font, System.Drawing.Color foreColor, XlHorizontalAlignment alignment) {
			CellStyleGalleryItemTextSettings settings = new CellStyleGalleryItemTextSettings();
			SetFont(settings, font);
			settings.TextWrapping = TextWrapping.NoWrap;
			SolidColorBrush foreground = new SolidColorBrush(foreColor.ToWpfColor());
			foreground.Freeze();
			settings.Foreground = foreground;
			settings.TextTrimming = TextTrimming.CharacterEllipsis;
			settings.TextDecorations = GetTextDecorations(font);
			settings.TextDecorations.Freeze();
			settings.HorizontalAlignment = alignment == XlHorizontalAlignment.Center || alignment == XlHorizontalAlignment.CenterContinuous ? HorizontalAlignment.Center : alignment == XlHorizontalAlignment.Right ? HorizontalAlignment.Right : HorizontalAlignment.Left;
			return settings;
		}
		static void SetFont(TextSettingsBase settings, Font font) {
			settings.FontFamily = new System.Windows.Media.FontFamily(font.FontFamily.Name);
			settings.FontSize = font.SizeInPoints * 96 / 72;
			settings.FontStyle = font.Italic ? FontStyles.Italic : FontStyles.Normal;
			settings.FontWeight = font.Bold ? FontWeights.Bold : FontWeights.Normal;
		}
		static TextDecorationCollection GetTextDecorations(Font font) {
			TextDecorationCollection decorations = new TextDecorationCollection();
			if (font.Underline)
				decorations.Add(TextDecorations.Underline);
			if (font.Strikeout)
				decorations.Add(TextDecorations.Strikethrough);
			return decorations;
		}
	}
}
