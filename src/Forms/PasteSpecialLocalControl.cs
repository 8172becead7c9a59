/*
 * Paste special options shown as nine radio buttons bound to Items[0] through Items[8]. Before
 * binding, every ampersand in the captions becomes an underscore so WPF shows access key
 * underlines. Double-clicking any button closes the enclosing dialog with DialogResult true.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Core.Native;
    using DevExpress.SyvoRia.Forms;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    /// <summary>
    /// Shows the paste special options of a <see cref="PasteSpecialLocalViewModel"/> as radio buttons
    /// </summary>
    public partial class PasteSpecialLocalControl : UserControl
    {
        /// <summary>
        /// Sets the view model as the DataContext and loads the XAML layout
        /// </summary>
        /// <param name="viewModel">The PasteSpecialLocalViewModel this control binds to</param>
        public PasteSpecialLocalControl(PasteSpecialLocalViewModel viewModel)
        {
            // Must run before the DataContext is set and the XAML loads, so the bound captions
            // already use underscores.
            ConvertMnemonics(viewModel);
            this.DataContext = viewModel;
            InitializeComponent();
        }
        /// <summary>
        /// Replace "&" with "_" to display the underline into the items
        /// </summary>
        private void ConvertMnemonics(PasteSpecialLocalViewModel viewModel)
        {
            // The view model's list is changed in place, so every reader of Items sees the
            // converted text. For example, "&Values" becomes "_Values", which WPF shows with V
            // underlined.
            List<string> items = viewModel.Items;
            for (int i = 0; i < items.Count; i++)
                items[i] = items[i].Replace("&", "_");
        }
        /// <summary>
        /// Closes the enclosing dialog with DialogResult true
        /// </summary>
        private void RadioButton_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Finds the nearest enclosing DXDialog; without one, the double-click only toggles the
            // radio button.
            DXDialog dialog = LayoutHelper.FindParentObject<DXDialog>(this);
            if (dialog != null)
            {
                // DialogResult is set before Close, so the caller reads true.
                dialog.DialogResult = true;
                dialog.Close();
            }
        }
    }
}
