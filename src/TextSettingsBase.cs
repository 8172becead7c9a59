/*
 * Holds plain settings for drawing text. The abstract base carries font family, size, style,
 * weight and wrapping, and TextSettings adds content, alignment, trimming, decorations, color,
 * bounds and rotation. Every member is an auto-property with no validation or change notification.
 */
namespace DevExpress.Garsator.Spreadsheet {
    using System.Windows.Media;
    using System.Windows;

    public class TextSettings : TextSettingsBase {
        public string Text { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        public TextTrimming TextTrimming { get; set; }
        public TextDecorationCollection TextDecorations { get; set; }
        public Color Foreground { get; set; }
        public Rect TextBounds { get; set; }
        public int TextRotation { get; set; }
        /// <summary>
        /// The only internal member and the only one of a System.Drawing type; every other property
        /// uses WPF types.
        /// </summary>
        internal System.Drawing.Font Font { get; set; }
    }

    public abstract class TextSettingsBase {
        public FontFamily FontFamily { get; set; }
        public double FontSize { get; set; }
        public FontStyle FontStyle { get; set; }
        public FontWeight FontWeight { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }
}
