/*
 * Brushes that paint a cell fill pattern in its pattern color: each pattern is a 4x4 pixel tile,
 * given as 16 bits (row by row, the highest bit first), repeated over the filled area. A solid fill
 * paints every pixel; no pattern paints none.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using DevExpress.Export.Xl;

namespace DevExpress.Garsator.Spreadsheet.Internal {
	public static class PatternFillProvider {
		const int TileSize = 4;
		static readonly Dictionary<XlPatternType, int> tiles = new Dictionary<XlPatternType, int>() {
			{ XlPatternType.Solid, 0xFFFF }, { XlPatternType.MediumGray, 0xA5A5 }, { XlPatternType.DarkGray, 0x7D7D }, { XlPatternType.LightGray, 0x8282 },
			{ XlPatternType.Gray125, 0x8020 }, { XlPatternType.Gray0625, 0x8000 }, { XlPatternType.DarkHorizontal, 0xFF00 }, { XlPatternType.LightHorizontal, 0xF000 },
			{ XlPatternType.DarkVertical, 0xCCCC }, { XlPatternType.LightVertical, 0x8888 }, { XlPatternType.DarkDown, 0xC639 }, { XlPatternType.LightDown, 0x8421 },
			{ XlPatternType.DarkUp, 0x36C9 }, { XlPatternType.LightUp, 0x1248 }, { XlPatternType.DarkGrid, 0xFFCC }, { XlPatternType.LightGrid, 0xF888 },
			{ XlPatternType.DarkTrellis, 0xF6F9 }, { XlPatternType.LightTrellis, 0x8525 }
		};
		public static Brush GetPatternFillBrush(XlPatternType patternType, Color foreColor) {
			int tile;
			if (!tiles.TryGetValue(patternType, out tile))
				return Brushes.Transparent;
			GeometryGroup pixels = new GeometryGroup();
			for (int bit = 0; bit < TileSize * TileSize; bit++)
				if ((tile & (0x8000 >> bit)) != 0)
					pixels.Children.Add(new RectangleGeometry(new Rect(bit % TileSize, bit / TileSize, 1, 1)));
			Rect tileBounds = new Rect(0, 0, TileSize, TileSize);
			DrawingBrush brush = new DrawingBrush(new GeometryDrawing(new SolidColorBrush(foreColor), null, pixels));
			brush.TileMode = TileMode.Tile;
			brush.Viewbox = tileBounds;
			brush.ViewboxUnits = BrushMappingMode.Absolute;
			brush.Viewport = tileBounds;
			brush.ViewportUnits = BrushMappingMode.Absolute;
			brush.Freeze();
			return brush;
		}
	}
}
