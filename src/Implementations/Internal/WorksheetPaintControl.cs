/*
 * Draws the sheets of its layout: for each page that shows a worksheet, the column and row headings,
 * the gridlines, the fills of its tables' and pivot tables' styles, each existing cell's fill, text (in
 * its font and alignment; a merged range's top left cell over the whole range) and borders, the
 * selected range and the drawing objects, from the first visible column and row on, at the control's
 * scale. It also tells which element of the page lies under a point and where a cell is drawn, and
 * scrolls a cell into view.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Export.Xl;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Layout;
using DevExpress.SyvoRia.Model;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using Page = DevExpress.SyvoRia.Layout.Page;
using Pen = System.Windows.Media.Pen;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace DevExpress.Garsator.Spreadsheet.Implementations.Internal {
	public class WorksheetPaintControl : Control {
		// The headings' size; the cells start at the sheet's top left corner where the sheet hides its headings.
		double HeaderWidth { get { return ShowsHeadings ? 40 : 0; } }
		double HeaderHeight { get { return ShowsHeadings ? 20 : 0; } }
		/// <summary>
		/// Without a worksheet page the headings count as shown. The first page's sheet alone
		/// decides the heading size used for every page drawn.
		/// </summary>
		bool ShowsHeadings { get { return WorksheetPage == null || ((Worksheet)WorksheetPage.Sheet).ShowHeadings; } }
		const double TextPadding = 2;
		/// <summary>
		/// These are the upper bounds for column and row indexes: the layouts stop before index
		/// 16384 and 1048576, so the last column and row are 16383 and 1048575.
		/// </summary>
		internal const int MaxColumnCount = 16384;
		internal const int MaxRowCount = 1048576;
		/// <summary>
		/// Frozen pens, shared by every instance and every render.
		/// </summary>
		static readonly Pen GridlinePen = CreatePen(Brushes.LightGray, 1);
		static readonly Pen SelectionPen = CreatePen(Brushes.DarkGreen, 2);
		static readonly Pen DrawingFramePen = CreatePen(Brushes.Gray, 1);
		DocumentLayout layoutInfo;
		double scaleFactor = 1;
		int firstVisibleColumn;
		int firstVisibleRow;
		/// <summary>
		/// Each of these four setters stores the value and asks for a redraw; none of them checks
		/// the value.
		/// </summary>
		public DocumentLayout LayoutInfo {
			get { return layoutInfo; }
			set {
				layoutInfo = value;
				InvalidateVisual();
			}
		}
		public double ScaleFactor {
			get { return scaleFactor; }
			set {
				scaleFactor = value;
				InvalidateVisual();
			}
		}
		public int FirstVisibleColumn {
			get { return firstVisibleColumn; }
			set {
				firstVisibleColumn = value;
				InvalidateVisual();
			}
		}
		public int FirstVisibleRow {
			get { return firstVisibleRow; }
			set {
				firstVisibleRow = value;
				InvalidateVisual();
			}
		}
		/// <summary>
		/// Freezing makes the pen unchangeable, so the static pens can be shared by every drawing.
		/// </summary>
		static Pen CreatePen(Brush brush, double thickness) {
			Pen pen = new Pen(brush, thickness);
			pen.Freeze();
			return pen;
		}
		#region Layout and hit test
		/// <summary>
		/// Scrolling, hit testing and cell bounds look only at the first page, and only when its
		/// sheet is a Worksheet; otherwise this gives null.
		/// </summary>
		Page WorksheetPage { get { return LayoutInfo != null && LayoutInfo.Pages.Count > 0 && LayoutInfo.Pages[0].Sheet is Worksheet ? LayoutInfo.Pages[0] : null; } }
		/// <summary>
		/// Lays out headings from start until end or maxCount. At scale 1, with a page 300 wide, a
		/// heading 40 wide and columns 64 wide from column 0, columns 0 to 4 start at 40, 104, 168,
		/// 232 and 296, the last only partly shown; the next would start at 360, past the end.
		/// Column rects span the heading row and row rects the heading column. A size of 0 adds an
		/// entry without moving the position.
		/// </summary>
		List<CellLayout> CalculateLayouts(Func<int, double> getSize, int first, double start, double end, int maxCount, bool columns) {
			List<CellLayout> result = new List<CellLayout>();
			for (double position = start; position < end && first + result.Count < maxCount; ) {
				double size = getSize(first + result.Count);
				result.Add(new CellLayout(first + result.Count, columns ? new Rect(position, 0, size, HeaderHeight) : new Rect(0, position, HeaderWidth, size)));
				position += size;
			}
			return result;
		}
		List<CellLayout> CalculateColumns(Worksheet sheet, Rect bounds) {
			return CalculateLayouts(sheet.GetColumnWidth, FirstVisibleColumn, HeaderWidth, bounds.Width / ScaleFactor, MaxColumnCount, true);
		}
		List<CellLayout> CalculateRows(Worksheet sheet, Rect bounds) {
			return CalculateLayouts(sheet.GetRowHeight, FirstVisibleRow, HeaderHeight, bounds.Height / ScaleFactor, MaxRowCount, false);
		}
		// The offset of the first visible cell's top left corner from cell A1's, at scale 1.
		internal Vector GetFirstVisibleCellOffset(Worksheet sheet) {
			// Sums every hidden column and row, so the cost grows with the scroll position: three
			// hidden columns 64 wide give X = 192.
			Vector offset = new Vector();
			for (int column = 0; column < FirstVisibleColumn; column++)
				offset.X += sheet.GetColumnWidth(column);
			for (int row = 0; row < FirstVisibleRow; row++)
				offset.Y += sheet.GetRowHeight(row);
			return offset;
		}
		static Rect GetCellRect(List<CellLayout> columns, List<CellLayout> rows, CellPosition position) {
			// Indexes count from the first laid out column and row: with columns starting at 5,
			// column 7 is entry 2. Anything before or past the laid out ones, or no layouts at
			// all, gives Rect.Empty.
			int columnIndex = columns.Count > 0 ? position.Column - columns[0].Index : -1;
			int rowIndex = rows.Count > 0 ? position.Row - rows[0].Index : -1;
			if (columnIndex < 0 || rowIndex < 0 || columnIndex >= columns.Count || rowIndex >= rows.Count)
				return Rect.Empty;
			Rect column = columns[columnIndex].ArrangeRect;
			Rect row = rows[rowIndex].ArrangeRect;
			return new Rect(column.X, row.Y, column.Width, row.Height);
		}
		// A merged range's top left cell takes the visible part of the whole range.
		static Rect GetMergedCellRect(Worksheet sheet, List<CellLayout> columns, List<CellLayout> rows, CellPosition position) {
			CellRange merged = sheet.FindMergedCell(position);
			// A cell that is not merged, is not its range's top left, or whose range ends before
			// the first visible column or row gets its own rect. That rect is empty when the cell
			// is out of view.
			if (merged == null || !merged.TopLeft.Equals(position) || columns.Count == 0 || rows.Count == 0 || merged.BottomRight.Column < columns[0].Index || merged.BottomRight.Row < rows[0].Index)
				return GetCellRect(columns, rows, position);
			// The corners are clamped to what is shown: with B2:D4 merged and column C first
			// visible, the rect runs from C2 to D4. If the first corner lies past the last laid
			// out cell, the rect stays empty.
			Rect rect = GetCellRect(columns, rows, new CellPosition(Math.Max(position.Column, columns[0].Index), Math.Max(position.Row, rows[0].Index)));
			if (!rect.IsEmpty)
				rect.Union(GetCellRect(columns, rows, new CellPosition(Math.Min(merged.BottomRight.Column, columns[columns.Count - 1].Index), Math.Min(merged.BottomRight.Row, rows[rows.Count - 1].Index))));
			return rect;
		}
		/// <summary>
		/// The count includes the last, partly shown column or row.
		/// </summary>
		internal int GetVisibleCount(bool columns) {
			Page page = WorksheetPage;
			if (page == null)
				return 0;
			Worksheet sheet = (Worksheet)page.Sheet;
			return (columns ? CalculateColumns(sheet, page.Bounds.ToRect()) : CalculateRows(sheet, page.Bounds.ToRect())).Count;
		}
		// Scrolls no further than needed to show the whole cell.
		internal void MakeCellVisible(CellPosition position) {
			Page page = WorksheetPage;
			if (page == null || page.Bounds.IsEmpty)
				return;
			Worksheet sheet = (Worksheet)page.Sheet;
			Rect bounds = page.Bounds.ToRect();
			// The extent is the cells' area at scale 1: the page size divided by the scale, less
			// the heading.
			FirstVisibleColumn = GetFirstVisible(sheet.GetColumnWidth, FirstVisibleColumn, position.Column, bounds.Width / ScaleFactor - HeaderWidth);
			FirstVisibleRow = GetFirstVisible(sheet.GetRowHeight, FirstVisibleRow, position.Row, bounds.Height / ScaleFactor - HeaderHeight);
		}
		/// <summary>
		/// Returns the smallest first index from which the cell still fits, never below first. With
		/// row heights 20, extent 100, first 0 and index 10, the sums 40, 60, 80 and 100 step back
		/// to 6, and 120 stops there, so rows 6 to 10 fill the view. With first 5 and index 8 it
		/// stops at 5 and nothing moves. An index at or before first becomes first itself, and a
		/// cell taller than the extent gives its own index.
		/// </summary>
		static int GetFirstVisible(Func<int, double> getSize, int first, int index, double extent) {
			if (index <= first)
				return index;
			int result = index;
			for (double size = getSize(index); result > first && size + getSize(result - 1) <= extent; result--)
				size += getSize(result - 1);
			return result;
		}
		/// <summary>
		/// Returns the rect in control coordinates, scaled and moved to the page corner. It is
		/// Rect.Empty when there is no worksheet page or the cell is out of view.
		/// </summary>
		internal Rect GetCellBounds(CellPosition position) {
			Page page = WorksheetPage;
			if (page == null)
				return Rect.Empty;
			Rect bounds = page.Bounds.ToRect();
			Worksheet sheet = (Worksheet)page.Sheet;
			Rect rect = GetMergedCellRect(sheet, CalculateColumns(sheet, bounds), CalculateRows(sheet, bounds), position);
			return rect.IsEmpty ? rect : new Rect(bounds.X + rect.X * ScaleFactor, bounds.Y + rect.Y * ScaleFactor, rect.Width * ScaleFactor, rect.Height * ScaleFactor);
		}
		internal SpreadsheetMenuType HitTest(Point point, out CellPosition position, out int drawingIndex) {
			// Both out values are set before any return, so callers may read them whatever the
			// result.
			position = new CellPosition();
			drawingIndex = -1;
			Page page = WorksheetPage;
			if (page == null)
				return SpreadsheetMenuType.None;
			Rect bounds = page.Bounds.ToRect();
			Worksheet sheet = (Worksheet)page.Sheet;
			// Undoes DrawWorksheet's transform: for a page at (10, 10) and scale 2, the point (90,
			// 50) becomes (40, 20).
			Point p = new Point((point.X - bounds.X) / ScaleFactor, (point.Y - bounds.Y) / ScaleFactor);
			// A heading gives its column or row with the first visible row or column.
			position = new CellPosition(FirstVisibleColumn, FirstVisibleRow);
			// This is the corner above the row headings and left of the column headings.
			if (p.X < HeaderWidth && p.Y < HeaderHeight)
				return SpreadsheetMenuType.SelectAllButton;
			// Find gives null for a point past the last laid out column or row.
			CellLayout column = CalculateColumns(sheet, bounds).Find(x => x.ArrangeRect.Left <= p.X && p.X < x.ArrangeRect.Right);
			CellLayout row = CalculateRows(sheet, bounds).Find(x => x.ArrangeRect.Top <= p.Y && p.Y < x.ArrangeRect.Bottom);
			// Headings are tested before drawings, which matches the clip in DrawWorksheet that
			// keeps drawings off the headings.
			if (p.Y < HeaderHeight) {
				if (column != null)
					position = new CellPosition(column.Index, FirstVisibleRow);
				return column != null ? SpreadsheetMenuType.ColumnHeading : SpreadsheetMenuType.None;
			}
			if (p.X < HeaderWidth) {
				if (row != null)
					position = new CellPosition(FirstVisibleColumn, row.Index);
				return row != null ? SpreadsheetMenuType.RowHeading : SpreadsheetMenuType.None;
			}
			// Drawings are tested before cells, so a click on a picture over a cell reports the
			// picture.
			drawingIndex = HitTestDrawing(sheet, p);
			if (drawingIndex >= 0)
				return sheet.DrawingObjects[drawingIndex] is Chart ? SpreadsheetMenuType.Chart : SpreadsheetMenuType.Picture;
			if (column == null || row == null)
				return SpreadsheetMenuType.None;
			// A cell of a merged range gives the range's top left cell, which holds and shows its value.
			position = new CellPosition(column.Index, row.Index);
			CellRange merged = sheet.FindMergedCell(position);
			if (merged != null)
				position = merged.TopLeft;
			return SpreadsheetMenuType.Cell;
		}
		// Drawing objects lie over the cells; their bounds are layout units from the top left corner of the
		// first cell, drawn from the first visible cell on.
		Rect GetDrawingRect(Worksheet sheet, DrawingObject drawing) {
			// Converts from layout units to pixels at the document model's DPI.
			Rect rect = drawing.DocumentModel.LayoutUnitConverter.LayoutUnitsToPixels(drawing.Bounds, DocumentModel.DpiX, DocumentModel.DpiY).ToRect();
			// Moves from cell A1's corner to the scrolled view: with headings 40 by 20 and a
			// column offset of 192, a drawing at (200, 50) is placed at (48, 70).
			rect.Offset(new Vector(HeaderWidth, HeaderHeight) - GetFirstVisibleCellOffset(sheet));
			return rect;
		}
		// The index of the topmost drawing object under the point, else -1.
		int HitTestDrawing(Worksheet sheet, Point p) {
			// Searched from the end, because later drawings are drawn over earlier ones.
			for (int i = sheet.DrawingObjects.Count - 1; i >= 0; i--)
				if (GetDrawingRect(sheet, sheet.DrawingObjects[i]).Contains(p))
					return i;
			return -1;
		}
		#endregion
		#region Drawing
		protected override void OnRender(DrawingContext dc) {
			base.OnRender(dc);
			if (LayoutInfo == null)
				return;
			// Every page whose sheet is a Worksheet is drawn within its own bounds; other pages
			// are skipped.
			foreach (Page page in LayoutInfo.Pages) {
				Worksheet sheet = page.Sheet as Worksheet;
				if (sheet != null)
					DrawWorksheet(dc, sheet, page.Bounds.ToRect());
			}
		}
		void DrawWorksheet(DrawingContext dc, Worksheet sheet, Rect bounds) {
			List<CellLayout> columns = CalculateColumns(sheet, bounds);
			List<CellLayout> rows = CalculateRows(sheet, bounds);
			// The page size at scale 1, which is the space the headings, gridlines and drawing
			// clip work in.
			Size size = new Size(bounds.Width / ScaleFactor, bounds.Height / ScaleFactor);
			// The page clip is pushed in control coordinates before the transform. The three pops
			// at the end undo the drawings' clip, the transform and this clip, in reverse order.
			dc.PushClip(new RectangleGeometry(bounds));
			// Scales by ScaleFactor, then moves the origin to the page's top left corner.
			dc.PushTransform(new MatrixTransform(ScaleFactor, 0, 0, ScaleFactor, bounds.X, bounds.Y));
			// Later steps paint over earlier ones: headings, gridlines, table fills, cells,
			// borders, the selection and then the drawings.
			if (sheet.ShowHeadings)
				DrawHeadings(dc, columns, rows, size);
			if (sheet.ShowGridlines)
				DrawGridlines(dc, columns, rows, size);
			DrawTables(dc, sheet, columns, rows);
			// Borders come after every cell's fill and text, so that no neighbour paints over them.
			// A merged cell is drawn over its whole range, the range's other cells not at all.
			foreach (Cell cell in sheet.GetExistingCells()) {
				CellRange merged = sheet.FindMergedCell(cell.Position);
				// A merged cell other than its range's top left gets an empty rect and is skipped,
				// and so is any cell out of view.
				Rect rect = merged == null || merged.TopLeft.Equals(cell.Position) ? GetMergedCellRect(sheet, columns, rows, cell.Position) : Rect.Empty;
				if (rect.IsEmpty)
					continue;
				// A merged range scrolled partly off is drawn whole, clipped to its visible part.
				Vector hidden = new Vector();
				// Measures the part of the cell or merged range that lies left of and above the
				// view: a range starting at column B, with column D first visible and columns 64
				// wide, hides 128.
				for (int column = cell.Position.Column; column < FirstVisibleColumn; column++)
					hidden.X += sheet.GetColumnWidth(column);
				for (int row = cell.Position.Row; row < FirstVisibleRow; row++)
					hidden.Y += sheet.GetRowHeight(row);
				// The clip takes the visible rect before it is widened, so the hidden part is
				// drawn but cut off, and text is placed over the whole range.
				dc.PushClip(new RectangleGeometry(rect));
				rect.Union(rect.TopLeft - hidden);
				DrawCell(dc, cell, rect);
				dc.Pop();
			}
			foreach (Cell cell in sheet.GetExistingCells()) {
				// Borders use each cell's own rect, not its merged range's rect.
				Rect rect = GetCellRect(columns, rows, cell.Position);
				if (!rect.IsEmpty)
					DrawBorders(dc, cell.FormatInfo.Borders, rect);
			}
			// The selection is drawn after the borders, so its outline stays on top of them.
			DrawSelection(dc, sheet, sheet.Selection.ActiveRange, columns, rows);
			// Drawing objects scrolled past the first visible cell stay off the headings.
			dc.PushClip(new RectangleGeometry(new Rect(HeaderWidth, HeaderHeight, Math.Max(0, size.Width - HeaderWidth), Math.Max(0, size.Height - HeaderHeight))));
			DrawDrawingObjects(dc, sheet);
			dc.Pop();
			// These pops undo the transform and the page clip pushed at the start.
			dc.Pop();
			dc.Pop();
		}
		void DrawHeadings(DrawingContext dc, List<CellLayout> columns, List<CellLayout> rows, Size size) {
			// The two strips overlap at the top left corner, which HitTest treats as the
			// select-all area.
			dc.DrawRectangle(Brushes.WhiteSmoke, null, new Rect(0, 0, size.Width, HeaderHeight));
			dc.DrawRectangle(Brushes.WhiteSmoke, null, new Rect(0, 0, HeaderWidth, size.Height));
			foreach (CellLayout column in columns)
				DrawHeading(dc, CellPosition.GetColumnName(column.Index), column.ArrangeRect);
			// Row numbers are one-based: index 0 shows 1.
			foreach (CellLayout row in rows)
				DrawHeading(dc, (row.Index + 1).ToString(CultureInfo.CurrentCulture), row.ArrangeRect);
		}
		void DrawHeading(DrawingContext dc, string text, Rect rect) {
			// Each heading is framed with the gridline pen.
			dc.DrawRectangle(null, GridlinePen, rect);
			DrawText(dc, new TextSettings() { Text = text, FontFamily = FontFamily, FontSize = FontSize, FontStyle = FontStyles.Normal, FontWeight = FontWeights.Normal,
				TextAlignment = TextAlignment.Center, VerticalAlignment = VerticalAlignment.Center, TextWrapping = TextWrapping.NoWrap, Foreground = Colors.Black, TextBounds = rect });
		}
		// In the order of the sheet's list: a picture's image, else a blank area, with its frame (the
		// selection's where it is selected) and its name.
		void DrawDrawingObjects(DrawingContext dc, Worksheet sheet) {
			for (int i = 0; i < sheet.DrawingObjects.Count; i++) {
				DrawingObject drawing = sheet.DrawingObjects[i];
				Rect rect = GetDrawingRect(sheet, drawing);
				Picture picture = drawing as Picture;
				// A picture without an image, and any other drawing object, is drawn as a white
				// box.
				if (picture != null && picture.Image != null)
					dc.DrawImage(ImageHelper.CreatePlatformImage(picture.Image.NativeImage).Source, rect);
				else
					dc.DrawRectangle(Brushes.White, null, rect);
				dc.DrawRectangle(null, sheet.Selection.SelectedDrawingIndexes.Contains(i) ? SelectionPen : DrawingFramePen, rect);
				if (!string.IsNullOrEmpty(drawing.Name))
					DrawText(dc, new TextSettings() { Text = drawing.Name, FontFamily = FontFamily, FontSize = FontSize, FontStyle = FontStyles.Normal, FontWeight = FontWeights.Normal,
						TextAlignment = TextAlignment.Left, VerticalAlignment = VerticalAlignment.Top, TextWrapping = TextWrapping.NoWrap, Foreground = Colors.Black, TextBounds = rect });
			}
		}
		// A table's header and total rows and its first and last columns (where shown) take its style's header
		// colour, its banded rows and columns (where shown) the band colour; a pivot table's cells its style's colours.
		static void DrawTables(DrawingContext dc, Worksheet sheet, List<CellLayout> columns, List<CellLayout> rows) {
			// Tables come before pivot tables, and later ones paint over any overlap.
			foreach (TableBase table in sheet.Tables.Concat<TableBase>(sheet.PivotTables)) {
				Table plain = table as Table;
				TableStyleViewInfo style = plain != null ? new TableStyleViewInfo(sheet.Workbook, plain.StyleName) : new PivotStyleViewInfo(sheet.Workbook, ((PivotTable)table).StyleName);
				CellRange range = table.Range;
				foreach (CellLayout row in rows)
					foreach (CellLayout column in columns) {
						if (!range.ContainsCell(new CellPosition(column.Index, row.Index)))
							continue;
						// r counts rows from the table's top, with the header row as 0. A table
						// with its header hidden adds 1, so its first row is taken as a data row.
						// c counts columns from the left.
						int r = row.Index - range.TopLeft.Row + (plain == null || plain.ShowHeaderRow ? 0 : 1), c = column.Index - range.TopLeft.Column;
						if (plain != null && r > 0)
							r = (plain.ShowTotalRow && row.Index == range.BottomRight.Row) || (plain.ShowFirstColumn && c == 0) || (plain.ShowLastColumn && column.Index == range.BottomRight.Column) ? 0 : (plain.ShowBandedRows && r % 2 == 1) || (plain.ShowBandedColumns && c % 2 == 1) ? 1 : 2;
						System.Drawing.Color color = style.GetBackColor(r, c);
						// White is compared by ARGB value and left undrawn, so the gridlines under
						// it stay visible.
						if (color.ToArgb() != System.Drawing.Color.White.ToArgb())
							dc.DrawRectangle(new SolidColorBrush(color.ToWpfColor()), null, new Rect(column.ArrangeRect.X, row.ArrangeRect.Y, column.ArrangeRect.Width, row.ArrangeRect.Height));
					}
			}
		}
		void DrawGridlines(DrawingContext dc, List<CellLayout> columns, List<CellLayout> rows, Size size) {
			foreach (CellLayout column in columns)
				dc.DrawLine(GridlinePen, new Point(column.ArrangeRect.Right, HeaderHeight), new Point(column.ArrangeRect.Right, size.Height));
			foreach (CellLayout row in rows)
				dc.DrawLine(GridlinePen, new Point(HeaderWidth, row.ArrangeRect.Bottom), new Point(size.Width, row.ArrangeRect.Bottom));
		}
		void DrawCell(DrawingContext dc, Cell cell, Rect rect) {
			CellFormat format = cell.FormatInfo;
			// A gradient fill wins over a plain background, and an empty colour draws no fill.
			System.Drawing.Color fill = Cell.GetBackgroundColor(format.Fill);
			MergedGradientFill gradient = format.Fill.GradientFill;
			if (gradient != null)
				FillPreviewPainter.DrawGradientFill(dc, new GradientVariantInfo(gradient), rect, gradient.GetFirstStopColor(cell.Worksheet.Workbook), gradient.GetSecondStopColor(cell.Worksheet.Workbook));
			else if (!fill.IsEmpty)
				dc.DrawRectangle(new SolidColorBrush(fill.ToWpfColor()), null, rect);
			string text = cell.Text;
			if (string.IsNullOrEmpty(text))
				return;
			// General alignment puts numbers on the right, everything else on the left.
			XlHorizontalAlignment horizontal = format.Alignment.Horizontal == XlHorizontalAlignment.General && cell.Value.Type == VariantValueType.Numeric ? XlHorizontalAlignment.Right : format.Alignment.Horizontal;
			// The alignment picks a ready-made System.Drawing StringFormat, which serves only to
			// read the WPF alignment and wrapping below.
			StringFormat stringFormat = StringFormatProvider.StringFormats[StringFormatProvider.CalculateAlignmentHash(horizontal, format.Alignment.Vertical, format.Alignment.WrapText)];
			TextSettings settings = TextInfoCalculator.CalculateTextSettings(format.Font.GetFontInfo(), format.Font.Color, Colors.Black);
			settings.Text = text;
			// Near maps to left and Center to center; anything else, Far, maps to right.
			settings.TextAlignment = stringFormat.Alignment == StringAlignment.Near ? TextAlignment.Left : stringFormat.Alignment == StringAlignment.Center ? TextAlignment.Center : TextAlignment.Right;
			settings.VerticalAlignment = stringFormat.LineAlignment == StringAlignment.Near ? VerticalAlignment.Top : stringFormat.LineAlignment == StringAlignment.Center ? VerticalAlignment.Center : VerticalAlignment.Bottom;
			settings.TextWrapping = (stringFormat.FormatFlags & StringFormatFlags.NoWrap) != 0 ? TextWrapping.NoWrap : TextWrapping.Wrap;
			// Nine units per indent level, capped at the cell width: level 2 gives 18, but in a
			// cell 15 wide it gives 15, leaving no width, so DrawText draws nothing.
			double indent = Math.Min(rect.Width, format.Alignment.Indent * 9);
			// Right-aligned text is indented from the right edge; all other text is indented from
			// the left.
			settings.TextBounds = horizontal == XlHorizontalAlignment.Right ? new Rect(rect.X, rect.Y, rect.Width - indent, rect.Height) : new Rect(rect.X + indent, rect.Y, rect.Width - indent, rect.Height);
			DrawText(dc, settings);
		}
		void DrawText(DrawingContext dc, TextSettings settings) {
			Rect bounds = settings.TextBounds;
			// TextPadding is taken from each side: a rect 4 or less wide leaves no width, and
			// nothing is drawn.
			double width = bounds.Width - 2 * TextPadding;
			if (width <= 0)
				return;
			FormattedText text = new FormattedText(settings.Text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(settings.FontFamily, settings.FontStyle, settings.FontWeight, FontStretches.Normal),
				settings.FontSize, new SolidColorBrush(settings.Foreground), VisualTreeHelper.GetDpi(this).PixelsPerDip);
			if (settings.TextDecorations != null)
				text.SetTextDecorations(settings.TextDecorations);
			double x = bounds.X + TextPadding;
			// Wrapped text aligns itself within MaxTextWidth; unwrapped text is placed by hand.
			// Text 40 wide centred in a width of 60 moves 10 right, and text wider than the width
			// moves left and is cut by the clip.
			if (settings.TextWrapping != TextWrapping.NoWrap) {
				text.MaxTextWidth = width;
				text.TextAlignment = settings.TextAlignment;
			}
			else if (settings.TextAlignment == TextAlignment.Center)
				x += (width - text.WidthIncludingTrailingWhitespace) / 2;
			else if (settings.TextAlignment == TextAlignment.Right)
				x += width - text.WidthIncludingTrailingWhitespace;
			double y = bounds.Y;
			// Uses the height of all lines, so wrapped text is centred or bottom-aligned as a
			// block.
			if (settings.VerticalAlignment == VerticalAlignment.Center)
				y += (bounds.Height - text.Height) / 2;
			else if (settings.VerticalAlignment == VerticalAlignment.Bottom)
				y += bounds.Height - text.Height;
			// The clip is the bounds without the padding, so text may reach into the padding but
			// not past the cell.
			dc.PushClip(new RectangleGeometry(bounds));
			dc.DrawText(text, new Point(x, y));
			dc.Pop();
		}
		/// <summary>
		/// Shared edges are drawn by both neighbours, each with its own style.
		/// </summary>
		static void DrawBorders(DrawingContext dc, CellBorders borders, Rect rect) {
			DrawBorder(dc, borders.Top, rect.TopLeft, rect.TopRight);
			DrawBorder(dc, borders.Bottom, rect.BottomLeft, rect.BottomRight);
			DrawBorder(dc, borders.Left, rect.TopLeft, rect.BottomLeft);
			DrawBorder(dc, borders.Right, rect.TopRight, rect.BottomRight);
		}
		static void DrawBorder(DrawingContext dc, BorderLine line, Point start, Point end) {
			XlBorderLineStyle style = line.LineStyle;
			if (style == XlBorderLineStyle.None)
				return;
			Color color = line.Color.IsEmpty ? Colors.Black : line.Color.ToWpfColor();
			// A null brush from PatternBrushProvider means a plain line in a solid brush.
			Brush brush = PatternBrushProvider.GetBrush(style, color);
			if (brush == null)
				brush = new SolidColorBrush(color);
			else {
				// A pattern runs along x: a vertical border turns it, a slanted style skews it.
				TransformGroup transform = new TransformGroup();
				// An edge with equal x at both ends is taken as vertical.
				if (start.X == end.X)
					transform.Children.Add(new RotateTransform(90));
				if (style == XlBorderLineStyle.SlantDashDot)
					transform.Children.Add(DrawSlantLineHelper.GetTransform(start, end));
				brush.Transform = transform;
			}
			if (style == XlBorderLineStyle.Double) {
				Vector offset = start.X == end.X ? new Vector(1, 0) : new Vector(0, 1);
				Pen pen = new Pen(brush, 1);
				dc.DrawLine(pen, start - offset, end - offset);
				dc.DrawLine(pen, start + offset, end + offset);
			}
			else
				dc.DrawLine(new Pen(brush, GetBorderThickness(style)), start, end);
		}
		/// <summary>
		/// Maps like FormatBorderControl.GetThickness; None never gets here, since DrawBorder
		/// returns first.
		/// </summary>
		static double GetBorderThickness(XlBorderLineStyle style) {
			switch (style) {
				case XlBorderLineStyle.Thick:
					return 3;
				case XlBorderLineStyle.Medium:
				case XlBorderLineStyle.MediumDashed:
				case XlBorderLineStyle.MediumDashDot:
				case XlBorderLineStyle.MediumDashDotDot:
				case XlBorderLineStyle.SlantDashDot:
					return 2;
				default:
					return 1;
			}
		}
		static void DrawSelection(DrawingContext dc, Worksheet sheet, CellRange range, List<CellLayout> columns, List<CellLayout> rows) {
			// With no columns or rows laid out, there is nowhere to draw the outline.
			if (columns.Count == 0 || rows.Count == 0)
				return;
			// Only the visible part of the range is outlined.
			Rect rect = GetCellRect(columns, rows, new CellPosition(Math.Max(range.TopLeft.Column, columns[0].Index), Math.Max(range.TopLeft.Row, rows[0].Index)));
			// A range starting past the last shown cell, or ending before the first shown one,
			// draws nothing.
			if (rect.IsEmpty || range.BottomRight.Column < columns[0].Index || range.BottomRight.Row < rows[0].Index)
				return;
			// The end corner goes through GetMergedCellRect, so where it is the top left of a
			// merged range, the outline takes in that range's visible part.
			rect.Union(GetMergedCellRect(sheet, columns, rows, new CellPosition(Math.Min(range.BottomRight.Column, columns[columns.Count - 1].Index), Math.Min(range.BottomRight.Row, rows[rows.Count - 1].Index))));
			dc.DrawRectangle(null, SelectionPen, rect);
		}
		#endregion
	}
}
