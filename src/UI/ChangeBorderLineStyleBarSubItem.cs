/*
 * Fills a bar sub-menu with one button per border line style in the spreadsheet model's UI border
 * repository, and runs the item's spreadsheet command with the style the user clicks. The buttons
 * are built on Loaded, and only when SpreadsheetControl is set. Each button keeps its style in
 * Tag, which the one shared click handler reads back. Each button's glyph is a 128x16 bitmap of
 * the line, drawn in the model's skin fore color. The None entry shows a localized text caption,
 * and every other entry shows only its glyph.
 */
namespace DevExpress.Garsator.Spreadsheet.UI {
	using System.Windows;
	using System.Windows.Automation;
	using DevExpress.Garsator.Bars;
	using DevExpress.Garsator.Spreadsheet.Forms;
	using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.SyvoRia.Localization;
	using DevExpress.SyvoRia.Model;
	using DevExpress.Garsator.Utils;
	using SD=System.Drawing;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;
	using DevExpress.Export.Xl;
	public class ChangeBorderLineStyleBarSubItem : BarSubItem {
		/// <summary>
		/// Must be set before Loaded fires, since the Loaded handler builds nothing while this is
		/// null.
		/// </summary>
		public static readonly DependencyProperty SpreadsheetControlProperty = DependencyPropertyManager.Register("SpreadsheetControl", typeof(SpreadsheetControl), typeof(ChangeBorderLineStyleBarSubItem));
		UIBorderInfoRepository repository;
		public ChangeBorderLineStyleBarSubItem() {
			// The list is built only on Loaded, so a control assigned afterwards shows no items
			// until the next Loaded.
			this.Loaded += new RoutedEventHandler(OnChangeBorderLineStyleBarSubItemLoaded);
		}
		public SpreadsheetControl SpreadsheetControl {
			get { return (SpreadsheetControl)GetValue(ChangeBorderLineStyleBarSubItem.SpreadsheetControlProperty); }
			set { SetValue(ChangeBorderLineStyleBarSubItem.SpreadsheetControlProperty, value); }
		}
		void OnChangeBorderLineStyleBarSubItemLoaded(object sender, RoutedEventArgs e) {
			if (this.SpreadsheetControl == null) return;
			// UpdateItems reads this cached repository, so it may run only after this assignment.
			repository = this.SpreadsheetControl.DocumentModel.UiBorderInfoRepository;
			UpdateItems();
		}
		void UpdateItems() {
			// Clearing first keeps a repeated Loaded from adding a second set of buttons.
			ItemLinks.Clear();
			foreach (UIBorderInfoItem item in repository.Items) {
				ItemLinks.Add(CreateBarButtonItem(item));
			}
		}
		BarButtonItem CreateBarButtonItem(UIBorderInfoItem item) {
			BarButtonItem barButtonItem = new BarButtonItem();
			XlBorderLineStyle lineStyle = item.LineStyle;
			// OnBarButtonItemClick casts Tag back to XlBorderLineStyle, which lets one handler
			// serve every button.
			barButtonItem.Tag = lineStyle;
			barButtonItem.Glyph = CreateIconsImage(lineStyle);
			barButtonItem.BarItemDisplayMode = BarItemDisplayMode.Content;
			barButtonItem.ItemClick += new ItemClickEventHandler(OnBarButtonItemClick);
			string text;
			// None gets a text caption because CreateIconsImage draws nothing for it, which leaves
			// its glyph blank.
			if (lineStyle == XlBorderLineStyle.None) {
				text = SyvoRiaLocalizer.GetString(SyvoRiaStringId.TabName_Home_Group_Borders_None);
				barButtonItem.Content = text;
			}
			else {
				// Must run after Glyph is assigned above, because SetItemTemplate copies
				// item.Glyph into the image factory at call time.
				SetItemTemplate(barButtonItem);
				// This caption is used only as the automation name, since the template shows just
				// the image.
				text = FormatCellsBorderControl.BorderLineStyleCaptionTable[lineStyle];
			}
			barButtonItem.SetValue(AutomationProperties.NameProperty, text);
			return barButtonItem;
		}
		void SetItemTemplate(BarButtonItem item) {
			FrameworkElementFactory imageFactory = new FrameworkElementFactory(typeof(System.Windows.Controls.Image));
			imageFactory.SetValue(System.Windows.Controls.Image.SourceProperty, item.Glyph);
			DataTemplate template = new DataTemplate();
			template.VisualTree = imageFactory;
			item.ContentTemplate = template;
		}
		void OnBarButtonItemClick(object sender, ItemClickEventArgs e) {
			XlBorderLineStyle lineStyle = (XlBorderLineStyle)((BarButtonItem)e.Item).Tag;
			InvokeCommand(lineStyle);
		}
		void InvokeCommand(XlBorderLineStyle lineStyle) {
			SpreadsheetUICommand commandObj = Command as SpreadsheetUICommand;
			// Passes the bound control, the command's own id and the picked style as the command
			// parameter.
			commandObj.ExecuteCommand(SpreadsheetControl, commandObj.CommandId, lineStyle);
		}
		ImageSource CreateIconsImage(XlBorderLineStyle lineStyle) {
			const int imageWidth = 128;
			const int imageHeight = 16;
			int drawingPartWidth = 3;
			DrawingVisual visual = new DrawingVisual();
			using (DrawingContext dc = visual.RenderOpen()) {
				if (lineStyle != XlBorderLineStyle.None) {
					FormatBorderInfo borderInfo = CreateBorderInfo(lineStyle);
					// Draws one horizontal line across the full width at mid-height: from (0, 8)
					// to (128, 8) for a 16-pixel-high image.
					FormatBorderPreviewControl.DrawBorder(dc, borderInfo, new Point(0, imageHeight / 2), new Point(imageWidth, imageHeight / 2), drawingPartWidth);
				}
			}
			// At 96 DPI one drawing unit is one pixel. Pixels left undrawn stay transparent, so
			// None yields an empty image.
			RenderTargetBitmap result = new RenderTargetBitmap(imageWidth, imageHeight, 96, 96, System.Windows.Media.PixelFormats.Pbgra32);
			result.Render(visual);
			return result;
		}
		FormatBorderInfo CreateBorderInfo(XlBorderLineStyle borderStyle) {
			// The pen takes the skin fore color and the style's thickness from
			// FormatBorderControl.GetThickness.
			Pen pen = new Pen(new SolidColorBrush(SpreadsheetControl.DocumentModel.SkinForeColor.ToWpfColor()), FormatBorderControl.GetThickness(borderStyle));
			double[] dashes = FormatBorderControl.ToDoubleArray(LinePatternProvider.GetPattern(borderStyle));
			// A dash offset of 0 starts every sample at the beginning of its pattern.
			pen.DashStyle = new DashStyle(dashes, 0.0);
			return new FormatBorderInfo(pen, borderStyle);
		}
	}
}
