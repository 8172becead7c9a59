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
    /// Implements XAML code PasteSpecialViewModel then the class is used in other class
    /// </summary>
    public partial class PasteSpecialFormControl : UserControl
    {
        /// <summary>
        /// Inherits Usercontrol for InilializeComponent, transfers DataContext to viewModel
        /// </summary>
        /// <param name="viewModel">Transfers PasteSpecialviewModel to this control</param>
        public PasteSpecialFormControl(PasteSpecialViewModel viewModel)
        {
            // The DataContext is set before InitializeComponent, so the XAML bindings resolve
            // against the view model as soon as they are created.
            this.DataContext = viewModel;
            InitializeComponent();
        }
        /// <summary>
        /// Sets the message as "DialogResult" into Double click method and closes form with returning the message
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
