/*
 * Hosts the top-N filter editors and makes the given view model their data context. Both combo
 * boxes show each item's Text, store its Value, and are sized from the same item list that the
 * markup binds as ItemsSource.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using DevExpress.Office.Internal;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class Top10FilterControl : UserControl {
		public Top10FilterControl(Top10FilterViewModel viewModel) {
			InitializeComponent();
			DataContext = viewModel;
			PrepareComboBox(edtOrder, viewModel.OrderDataSource);
			PrepareComboBox(edtType, viewModel.TypeDataSource);
		}
		void PrepareComboBox(ComboBoxEdit comboBox, IEnumerable<object> dataSource) {
			WidthMeasurer.SetDesiredWidth(comboBox, dataSource);
			comboBox.DisplayMember = "Text";
			comboBox.ValueMember = "Value";
		}
	}
}
