/*
 * Paste special list whose items bind to the view model passed in. Double-clicking the list closes
 * the enclosing dialog with DialogResult true, so the current choice is confirmed the same way as
 * pressing OK.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.Garsator.Core;
    using DevExpress.Garsator.Core.Native;
    using DevExpress.SyvoRia.Forms;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    /// <summary>
    /// Lists the paste special formats of a <see cref="PasteSpecialViewModel"/>
    /// </summary>
    public partial class PasteSpecialFormControl : UserControl
    {
        /// <summary>
        /// Sets the view model as the DataContext and loads the XAML layout
        /// </summary>
        /// <param name="viewModel">The PasteSpecialViewModel this control binds to</param>
        public PasteSpecialFormControl(PasteSpecialViewModel viewModel)
        {
            // The DataContext is set before InitializeComponent, so the XAML bindings resolve
            // against the view model as soon as they are created.
            this.DataContext = viewModel;
            InitializeComponent();
        }
        /// <summary>
        /// Closes the enclosing dialog with DialogResult true
        /// </summary>
        private void ListBoxEdit_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Finds the nearest enclosing DXDialog; outside one, a double-click does nothing.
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
