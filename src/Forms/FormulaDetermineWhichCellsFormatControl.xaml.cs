/*
 * Code-behind that only loads its XAML layout and adds no logic.
 */
using System.Windows.Controls;
namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class FormulaDetermineWhichCellsFormatControl : UserControl {
		public FormulaDetermineWhichCellsFormatControl()
			: base() {
			InitializeComponent();
		}
	}
}
