/*
 * Shows a function picker bound to an InsertFunctionViewModel and fills the category list from
 * that view model. A double-click on a list entry closes the hosting dialog with a positive
 * result.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Documents;
	using System.Windows.Input;
	using DevExpress.Garsator.Core.Native;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Spreadsheet;
	using DevExpress.Garsator.Spreadsheet.Internal;
    using DevExpress.SyvoRia.Forms;
	public partial class InsertFunctionControl : UserControl {
		public InsertFunctionControl(InsertFunctionViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			this.edtCategory.ItemsSource = viewModel.GetFunctionCategories();
		}
		private void functionsList_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
			object source = e.OriginalSource;
			// A click on a text Run counts as a hit right away. Otherwise the handler walks up
			// from the clicked element to a ListBoxEditItem and ignores clicks outside any item.
			if (!(source is Run)) {
				ListBoxEditItem listBoxEditItem = LayoutHelper.FindParentObject<ListBoxEditItem>((DependencyObject)source);
				if (listBoxEditItem == null)
					return;
			}
			// The dialog closes only when this control sits directly inside a CustomDXDialog.
			CustomDXDialog dlg = (this.Parent as CustomDXDialog);
			if(dlg != null) {
				dlg.DialogResult = true;
				dlg.Close();
			}
		}
	}
}
