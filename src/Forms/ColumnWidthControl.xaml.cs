/*
 * Builds its generated components and binds the given view model as data context, adding no
 * behaviour beyond that, so the view works entirely through its bindings.
 */
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Editors.Validation;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Forms.Strings;
using System.Windows;
using System.Windows.Controls;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ColumnWidthControl : UserControl {
		public ColumnWidthControl(ColumnWidthViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
		}
	}
}
