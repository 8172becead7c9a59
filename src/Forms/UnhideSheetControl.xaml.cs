/*
 * Lists sheets through the given view model. Double-clicking the list closes the enclosing
 * DXDialog with a true result, the same as confirming it.
 */
#region using
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
#endregion
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class UnhideSheetControl : UserControl {
		public UnhideSheetControl(UnhideSheetViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
		}
		void ListBoxEditMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			// If the control is not hosted inside a DXDialog, the search finds none and the
			// double-click does nothing.
			DXDialog window = LayoutHelper.FindParentObject<DXDialog>(this);
			if (window != null) {
				window.DialogResult = true;
				window.Close();
			}
		}
	}
}
