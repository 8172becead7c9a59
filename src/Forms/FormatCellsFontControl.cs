/*
 * Drives a live preview of font effects on a sample text block. The underline combo box and the
 * strikethrough check box add or remove decorations on that block. The superscript and subscript
 * check boxes are kept mutually exclusive and apply shrink and shift transforms through
 * SetTextScriptType.
 */
#pragma warning disable 1573
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using System;
    using System.Windows;
    using System.Collections.Generic;
    using DevExpress.Garsator.Printing;
    using DevExpress.Garsator.Spreadsheet.Internal;
    using System.Windows.Controls;
    using DevExpress.Garsator.Editors;
    using System.Windows.Media;
    using System.Windows.Documents;
    using System.Windows.Controls.Primitives;
    using System.Windows.Resources;
    using System.Windows.Automation;
public partial class FormatCellsFontControl : UserControl {
        /// <summary>
        /// Scale of 1 leaves the preview at full size when neither script option is on.
        /// </summary>
        double normalScaleFactor = 1;
        /// <summary>
        /// Superscript and subscript text is drawn at three quarters of the normal size.
        /// </summary>
        double superSubScriptScaleFactor = 0.75;
        public FormatCellsFontControl() {
            InitializeComponent();
        }
        private void OnSuperscriptChecked(object sender, RoutedEventArgs e) {
            if ((sub.IsChecked == false) && (super.IsChecked == false))
                return;
            // Turning superscript on forces subscript off. That change runs OnSubscriptUnchecked
            // while super is still checked, so the preview is not reset to normal before the next
            // line applies the superscript transform.
            sub.IsChecked = !super.IsChecked;
            // A negative offset moves the text up by a quarter of the font size; for example,
            // FontSize 12 gives -3.
            SetTextScriptType(superSubScriptScaleFactor, -textBlockPreview.FontSize / 4);
        }
        private void OnSuperscriptUnchecked(object sender, RoutedEventArgs e) {
            // Reset only when both boxes are clear, so unchecking one box as a side effect of
            // checking the other keeps the new transform.
            if ((sub.IsChecked == false) && (super.IsChecked == false))
                SetTextScriptType(normalScaleFactor, 0);
        }
        private void OnSubscriptChecked(object sender, RoutedEventArgs e) {
            if ((sub.IsChecked == false) && (super.IsChecked == false))
                return;
            // Same exclusion as superscript: clearing super here does not reset the preview
            // because sub is already checked.
            super.IsChecked = !sub.IsChecked;
            // A positive offset moves the text down; for example, FontSize 12 gives +3.
            SetTextScriptType(superSubScriptScaleFactor, textBlockPreview.FontSize / 4);
        }
        private void OnSubscriptUnchecked(object sender, RoutedEventArgs e) {
            if ((sub.IsChecked == false) && (super.IsChecked == false))
                SetTextScriptType(normalScaleFactor, 0);
        }
        private void OnStrikethroughChecked(object sender, RoutedEventArgs e) {
            textBlockPreview.TextDecorations.Add(TextDecorations.Strikethrough);
        }
        private void OnStrikethroughUnchecked(object sender, RoutedEventArgs e) {
            // Removes each strikethrough decoration that is present, leaving any underline
            // untouched.
            foreach (TextDecoration textDecoration in TextDecorations.Strikethrough) {
                if (textBlockPreview.TextDecorations.Contains(textDecoration))
                    textBlockPreview.TextDecorations.Remove(textDecoration);
            }
        }
        private void OnUnderlineEditValueChanged(object sender, EditValueChangedEventArgs e) {
            foreach (TextDecoration textDecoration in TextDecorations.Underline) {
                // Any selection other than "None" adds the underline once; "None" removes it,
                // without touching strikethrough.
                if (e.NewValue.ToString() != "None") {
                    if (!textBlockPreview.TextDecorations.Contains(textDecoration))
                        textBlockPreview.TextDecorations.Add(TextDecorations.Underline);
                }
                else {
                    if (textBlockPreview.TextDecorations.Contains(textDecoration))
                        textBlockPreview.TextDecorations.Remove(textDecoration);
                }
            }
        }
        /// <summary>
        /// Replaces both transforms on every call, so they never stack. LayoutTransform shrinks the
        /// block's layout size, while RenderTransform shifts it without changing layout.
        /// </summary>
        void SetTextScriptType(double scaleFactor, double yOffset) {
            textBlockPreview.LayoutTransform = new ScaleTransform(scaleFactor, scaleFactor);
            textBlockPreview.RenderTransform = new TranslateTransform(0, yOffset);
        }
    }
}
