/*
 * Dialog body for moving or copying a sheet: a list box whose data comes through the view model
 * set as data context.
 */
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Forms;
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System.Windows.Input;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class MoveOrCopySheetControl : UserControl {
		public MoveOrCopySheetControl(MoveOrCopySheetViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
		void OnListboxMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			// Double-clicking accepts the dialog. The enclosing DXDialog gets a DialogResult of
			// true and closes; if no DXDialog hosts the control, nothing happens.
			DXDialog window = LayoutHelper.FindParentObject<DXDialog>(this);
			if (window != null) {
				window.DialogResult = true;
				window.Close();
			}
		}
	}
}
