/*
 * Hosts the sheet-name box and rejects any typed character the view model lists as restricted, as
 * well as an apostrophe at the start of the name.
 */
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Forms;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Commands.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms
{
    public partial class RenameSheetControl : UserControl
    {
        public RenameSheetControl(RenameSheetViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        void TextEditTextInput(object sender, TextCompositionEventArgs e) {
            TextEdit edit = sender as TextEdit;
            RenameSheetViewModel vm = DataContext as RenameSheetViewModel;
            char c = e.Text[0];
            // An apostrophe is rejected only when the caret is at position 0; later in the name it
            // is accepted unless it is restricted.
            bool isLeadingApostrophe = c == '\'' && edit.SelectionStart == 0;
            if (isLeadingApostrophe || vm.GetRestrictedCharacters().Contains(c))
                e.Handled = true;
        }
    }
}
