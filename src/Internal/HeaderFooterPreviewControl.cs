/*
 * The preview of a header or footer on the page setup dialog: its left, center and right sections as they
 * print on the first page. ShowPreview draws the Source's current text again; a new Source is drawn at once.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public class HeaderFooterPreviewControl : Border {
		public static readonly DependencyProperty SourceProperty = DependencyProperty.Register("Source", typeof(HeaderFooterText), typeof(HeaderFooterPreviewControl),
			new FrameworkPropertyMetadata(null, (d, e) => ((HeaderFooterPreviewControl)d).ShowPreview()));
		readonly TextBlock left = new TextBlock() { HorizontalAlignment = HorizontalAlignment.Left };
		readonly TextBlock center = new TextBlock() { HorizontalAlignment = HorizontalAlignment.Center };
		readonly TextBlock right = new TextBlock() { HorizontalAlignment = HorizontalAlignment.Right };
		public HeaderFooterPreviewControl() {
			Grid sections = new Grid();
			sections.Children.Add(left);
			sections.Children.Add(center);
			sections.Children.Add(right);
			Child = sections;
			BorderBrush = Brushes.Gray;
			BorderThickness = new Thickness(1);
			MinHeight = 40;
		}
		public HeaderFooterText Source {
			get { return (HeaderFooterText)GetValue(SourceProperty); }
			set { SetValue(SourceProperty, value); }
		}
		public void ShowPreview() {
			HeaderFooterText source = Source;
			left.Text = source != null ? source.GetDisplayText(source.Left) : string.Empty;
			center.Text = source != null ? source.GetDisplayText(source.Center) : string.Empty;
			right.Text = source != null ? source.GetDisplayText(source.Right) : string.Empty;
		}
	}
}
