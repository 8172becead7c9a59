/*
 * Turns the engine's font of a cell into the WPF text settings an editor or the worksheet view draws
 * its text with: family, size in device-independent pixels, style, weight, underline and strikeout,
 * and the cell's font color (or the given default when the cell has none).
 */
using System.Windows;
using System.Windows.Media;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Office.Drawing;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class TextInfoCalculator {
		public static TextSettings CalculateTextSettings(FontInfo font, System.Drawing.Color foreColor, Color defaultForeground) {
			System.Drawing.Font nativeFont = font.Font;
			TextSettings result = new TextSettings();
			result.Font = nativeFont;
			result.FontFamily = new FontFamily(nativeFont.Name);
			result.FontSize = nativeFont.SizeInPoints * 96d / 72d;
			result.FontStyle = nativeFont.Italic ? FontStyles.Italic : FontStyles.Normal;
			result.FontWeight = nativeFont.Bold ? FontWeights.Bold : FontWeights.Normal;
			result.TextDecorations = new TextDecorationCollection();
			if (nativeFont.Underline)
				result.TextDecorations.Add(TextDecorations.Underline);
			if (nativeFont.Strikeout)
				result.TextDecorations.Add(TextDecorations.Strikethrough);
			result.Foreground = foreColor.IsEmpty ? defaultForeground : foreColor.ToWpfColor();
			return result;
		}
	}
}
