/*
 * Keeps the font tab's preview text in step with the strikethrough check box and the underline
 * editor by adding or removing the matching text decorations on the preview block.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class ConditionalFormattingFormatCellsFontControl : UserControl {
        public ConditionalFormattingFormatCellsFontControl() {
            InitializeComponent();
        }
        private void OnStrikethroughChecked(object sender, RoutedEventArgs e) {
            textBlockPreview.TextDecorations.Add(TextDecorations.Strikethrough);
        }
        private void OnStrikethroughUnchecked(object sender, RoutedEventArgs e) {
            // Removes each decoration in the stock strikethrough set only when the preview has it,
            // so unchecking with none applied does nothing.
            foreach (TextDecoration td in TextDecorations.Strikethrough) {
                if (textBlockPreview.TextDecorations.Contains(td)) {
                    textBlockPreview.TextDecorations.Remove(td);
                }
            }
        }
        private void OnUnderlineEditValueChanged(object sender, EditValueChangedEventArgs e) {
            // Any underline value whose text is not None adds the stock underline once, and
            // Contains stops repeated changes from stacking it; None removes it.
            foreach (TextDecoration td in TextDecorations.Underline) {
                if (e.NewValue.ToString() != "None") {
                    if (!textBlockPreview.TextDecorations.Contains(td))
                        textBlockPreview.TextDecorations.Add(TextDecorations.Underline);
                }
                else {
                    if (textBlockPreview.TextDecorations.Contains(td))
                        textBlockPreview.TextDecorations.Remove(td);
                }
            }

        }
    }
}
