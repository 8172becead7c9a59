/* Stand-in for the framework's print preview (DevExpress.Garsator.Printing): a modal window that
 * presents the printable source; for the spreadsheet's inner control, a page in the print setup's
 * orientation showing its active sheet's used cells as a plain grid of their texts. */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Printing {
	public static class PrintHelper {
		public static void ShowPrintPreviewDialog(Window owner, object source) {
			InnerSpreadsheetControl control = source as InnerSpreadsheetControl;
			Window preview = new Window { Owner = owner, Title = "Print Preview", Content = control != null ? CreatePage(control.DocumentModel.ActiveSheet) : source, WindowStartupLocation = WindowStartupLocation.CenterOwner };
			preview.ShowDialog();
		}
		public static void ShowRibbonPrintPreviewDialog(Window owner, object source) {
			ShowPrintPreviewDialog(owner, source);
		}
		// The used cells run from the first to the last row and column of a cell that shows text.
		static UIElement CreatePage(Worksheet sheet) {
			Cell[] cells = sheet.GetExistingCells().Where(x => !string.IsNullOrEmpty(x.Text)).ToArray();
			Grid grid = new Grid { Margin = new Thickness(48) };
			if (cells.Length > 0) {
				int left = cells.Min(x => x.Position.Column);
				int top = cells.Min(x => x.Position.Row);
				for (int i = left; i <= cells.Max(x => x.Position.Column); i++)
					grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
				for (int i = top; i <= cells.Max(x => x.Position.Row); i++)
					grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
				foreach (Cell cell in cells) {
					TextBlock text = new TextBlock { Text = cell.Text, Margin = new Thickness(4, 1, 4, 1) };
					Grid.SetColumn(text, cell.Position.Column - left);
					Grid.SetRow(text, cell.Position.Row - top);
					grid.Children.Add(text);
				}
			}
			// A Letter page (8.5 by 11 inches at 96 dpi), turned for a landscape setup.
			bool landscape = sheet.PrintSetup.Orientation == PageOrientation.Landscape;
			Border page = new Border { Width = landscape ? 1056 : 816, Height = landscape ? 816 : 1056, Margin = new Thickness(16), Background = Brushes.White, ClipToBounds = true, Child = grid };
			return new ScrollViewer { Content = page, Background = Brushes.Gray, HorizontalScrollBarVisibility = ScrollBarVisibility.Auto };
		}
	}
}
