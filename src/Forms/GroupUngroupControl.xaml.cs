/*
 * Hosts the group/ungroup panel, whose markup-bound controls all take their data from the view
 * model passed in.
 */
using DevExpress.SyvoRia.Forms;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class GroupUngroupControl : UserControl {
        public GroupUngroupControl(GroupViewModel viewModel) {
            InitializeComponent();
            this.DataContext = viewModel;
        }
    }
}
