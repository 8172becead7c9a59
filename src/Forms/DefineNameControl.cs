/*
 * Define name page that links its reference editor to the view model's spreadsheet control. Unlike
 * the data validation formulas, this editor uses relative positions.
 */
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;
using System.Windows;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class DefineNameControl : ReferenceEditBaseControl {
		public DefineNameControl(DefineNameViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			edtReference.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(edtReference, DevExpress.SyvoRia.Model.PositionType.Relative, "=", true, false);
			this.Loaded += new RoutedEventHandler(OnLoaded);
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			// Focus moves to the name box once the page is loaded, so typing starts there.
			edtName.Focus();
		}
	}
}
