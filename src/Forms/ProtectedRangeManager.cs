/*
 * Provides a dialog that closes itself on Cancel, and a range-protection form bound to its view
 * model. The form links its reference editor to the view model's spreadsheet control, focuses the
 * title once loaded, and passes both button clicks on to the view model.
 */
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;
using System.Windows;
namespace DevExpress.Garsator.Spreadsheet.Forms
{
    public class ProtectedRangeManagerDXDialog : ModelessDXDialog
    {
        public ProtectedRangeManagerDXDialog(string title) : base(title) { }
        protected override void OnButtonClick(bool? result, MessageBoxResult messageBoxResult)
        {
            base.OnButtonClick(result, messageBoxResult);
            // Cancel closes the window after the base handling has run; every other result is left
            // to the base class.
            if (messageBoxResult == MessageBoxResult.Cancel)
                Close();
        }
    }
    public partial class ProtectRangeControl : ReferenceEditBaseControl
    {
        readonly ProtectedRangeViewModel viewModel;
        public ProtectRangeControl(ProtectedRangeViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
            this.viewModel = viewModel;
            DataContext = viewModel;
            edtReference.SpreadsheetControl = viewModel.Control;
            SetUpReferenceEditor(edtReference, DevExpress.SyvoRia.Model.PositionType.Tail, "=", false, true);
            Loaded += OnLoaded;
        }
        void OnLoaded(object sender, RoutedEventArgs e)
        {
            edtTitle.Focus();
        }

        void btnSetPassword_Click(object sender, RoutedEventArgs e)
        {
            // Clears the stored password and marks it as changed, then focuses the password box so
            // a new one can be typed.
            viewModel.Password = string.Empty;
            viewModel.HasPassword = false;
            viewModel.PasswordChanged = true;
            edtPassword.Focus();
        }
        void btnPermissions_Click(object sender, RoutedEventArgs e)
        {
            viewModel.EditPermissions();
        }
    }
}
