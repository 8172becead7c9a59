/*
 * Builds tiled brushes that paint border styles as repeating runs of colored and transparent
 * horizontal segments. GetBrush picks one builder per style. Each builder draws one period of the
 * pattern on a Canvas of Path line segments and passes it to CreateBrush, which makes a
 * VisualBrush that repeats that canvas as a square tile whose side equals the period length. Every
 * call creates a new canvas, new paths and a new brush. Styles without a case return null, which
 * the caller has to handle.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using DevExpress.Export.Xl;
namespace DevExpress.Garsator.Spreadsheet.Internal {
    public static class PatternBrushProvider {
        /// <summary>
        /// The medium and slant dash-dot variants share the tile of their plain counterparts, so here only
        /// the period and the dash layout vary between styles, not thickness. Any style not listed
        /// falls through to null.
        /// </summary>
        public static Brush GetBrush(XlBorderLineStyle style, Color color) {
            switch (style) {
                case XlBorderLineStyle.Hair:
                    return CreateHairBrush(color);
                case XlBorderLineStyle.Dashed:
                    return CreateDashedBrush(color);
                case XlBorderLineStyle.MediumDashed:
                    return CreateMediumDashedBrush(color);
                case XlBorderLineStyle.Dotted:
                    return CreateDottedBrush(color);
                case XlBorderLineStyle.DashDot:
                case XlBorderLineStyle.SlantDashDot:
                case XlBorderLineStyle.MediumDashDot:
                    return CreateDashDotBrush(color);
                case XlBorderLineStyle.MediumDashDotDot:
                case XlBorderLineStyle.DashDotDot:
                    return CreateDashDotDotBrush(color);
            }
            return null;
        }
        /// <summary>
        /// Hair tile: a colored segment from 0 to 1 and a transparent one from 1 to 2, so painted
        /// and unpainted stretches alternate every unit along x with a period of 2.
        /// </summary>
        static Brush CreateHairBrush(Color color) {
            Canvas canvas = new Canvas();
            Path backgroundFirstPath = new Path() {
                Stroke = new SolidColorBrush(color),
                Data = new LineGeometry(new Point(0, 0), new Point(1, 0))
            };

            canvas.Children.Add(backgroundFirstPath);
            // The transparent segment still counts toward the canvas bounds. Without it, the
            // visual would end at the colored segment, and Stretch.Fill would spread that segment
            // over the whole tile, leaving no gap.
            Path backgroundSecondPath = new Path() {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(1, 0), new Point(2, 0))
            };

            canvas.Children.Add(backgroundSecondPath);

            VisualBrush backgroundBrush = CreateBrush(new Rect(0, 0, 2, 2));
            backgroundBrush.Visual = canvas;
            return backgroundBrush;
        }

        /// <summary>
        /// Period 4: colored from 0 to 3 and transparent from 3 to 4. A new dash starts at x = 0,
        /// 4, 8 and so on, and three quarters of each tile is painted.
        /// </summary>
        static Brush CreateDashedBrush(Color color) {
            Canvas canvas = new Canvas();
            Path backgroundFirstPath = new Path() {
                Stroke = new SolidColorBrush(color),
                Data = new LineGeometry(new Point(0, 0), new Point(3, 0))
            };

            canvas.Children.Add(backgroundFirstPath);
            Path backgroundSecondPath = new Path() {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(3, 0), new Point(4, 0))
            };

            canvas.Children.Add(backgroundSecondPath);

            VisualBrush backgroundBrush = CreateBrush(new Rect(0, 0, 4, 4));
            backgroundBrush.Visual = canvas;
            return backgroundBrush;
        }

        /// <summary>
        /// Period 12: a 9-unit dash followed by a 3-unit gap.
        /// </summary>
        static Brush CreateMediumDashedBrush(Color color) {
            Canvas canvas = new Canvas();
            Path backgroundFirstPath = new Path() {
                Stroke = new SolidColorBrush(color),
                Data = new LineGeometry(new Point(0, 0), new Point(9, 0))
            };


            canvas.Children.Add(backgroundFirstPath);
            Path backgroundSecondPath = new Path() {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(9, 0), new Point(12, 0))
            };

            canvas.Children.Add(backgroundSecondPath);

            VisualBrush backgroundBrush = CreateBrush(new Rect(0, 0, 12, 12));
            backgroundBrush.Visual = canvas;
            return backgroundBrush;
        }

        /// <summary>
        /// Period 4 with equal halves: 2 units colored, then 2 units transparent.
        /// </summary>
        static Brush CreateDottedBrush(Color color) {
            Canvas canvas = new Canvas();
            Path backgroundFirstPath = new Path() {
                Stroke = new SolidColorBrush(color),
                Data = new LineGeometry(new Point(0, 0), new Point(2, 0))
            };

            canvas.Children.Add(backgroundFirstPath);
            Path backgroundSecondPath = new Path() {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(2, 0), new Point(4, 0))
            };

            canvas.Children.Add(backgroundSecondPath);

            VisualBrush backgroundBrush = CreateBrush(new Rect(0, 0, 4, 4));
            backgroundBrush.Visual = canvas;
            return backgroundBrush;
        }
        /// <summary>
        /// Period 18, laid out as dash 0–9, gap 9–12, dot 12–15 and gap 15–18. A dot here is 3
        /// units long, the same length as each gap.
        /// </summary>
        static Brush CreateDashDotBrush(Color color) {
            Canvas canvas = new Canvas();
            SolidColorBrush colorBrush = new SolidColorBrush(color);
            // Freezing makes the brush shared by the dash and dot paths read-only, so both always
            // paint the same color.
            colorBrush.Freeze();
            //Draw dash-dot pattern
            //Dash
            Path backgroundFirstPath = new Path() {
                Stroke = colorBrush,
                Data = new LineGeometry(new Point(0, 0), new Point(9, 0))
            };

            canvas.Children.Add(backgroundFirstPath);
            Path backgroundSecondPath = new Path() {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(9, 0), new Point(12, 0))
            };
            //Dot
            canvas.Children.Add(backgroundSecondPath);
            Path backgroundThirdPath = new Path() {
                Stroke = colorBrush,
                Data = new LineGeometry(new Point(12, 0), new Point(15, 0))
            };
            canvas.Children.Add(backgroundThirdPath);
            Path backgroundFourthPath = new Path()
            {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(15, 0), new Point(18, 0))
            };
            canvas.Children.Add(backgroundFourthPath);

            VisualBrush backgroundBrush = CreateBrush(new Rect(0, 0, 18, 18));
            backgroundBrush.Visual = canvas;
            return backgroundBrush;
        }

        /// <summary>
        /// Period 24: the dash-dot layout with a second 3-unit dot and gap added at 18–24, so the
        /// tile reads 9 on, 3 off, 3 on, 3 off, 3 on, 3 off.
        /// </summary>
        static Brush CreateDashDotDotBrush(Color color) {
            Canvas canvas = new Canvas();
            SolidColorBrush colorBrush = new SolidColorBrush(color);
            colorBrush.Freeze();
            //Draw dash-dot-dot pattern
            //Dash
            Path backgroundFirstPath = new Path() {
                    Stroke = colorBrush,
                    Data = new LineGeometry(new Point(0, 0), new Point(9, 0))
                };
           
            canvas.Children.Add(backgroundFirstPath);
            Path backgroundSecondPath = new Path()
                {
                    Stroke = Brushes.Transparent,
                    Data = new LineGeometry(new Point(9, 0), new Point(12, 0))
                };
            //Dot
            canvas.Children.Add(backgroundSecondPath);
            Path backgroundThirdPath = new Path() {
                    Stroke = colorBrush,
                    Data = new LineGeometry(new Point(12, 0), new Point(15, 0))
                };
            canvas.Children.Add(backgroundThirdPath);
            Path backgroundFourthPath = new Path()
            {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(15, 0), new Point(18, 0))
            };
            canvas.Children.Add(backgroundFourthPath);
            //Dot
            Path backgroundFifthPath = new Path()
            {
                Stroke = colorBrush,
                Data = new LineGeometry(new Point(18, 0), new Point(21, 0))
            };
            canvas.Children.Add(backgroundFifthPath);
            Path backgroundSixthPath = new Path()
            {
                Stroke = Brushes.Transparent,
                Data = new LineGeometry(new Point(21, 0), new Point(24, 0))
            };
            canvas.Children.Add(backgroundSixthPath);

            // The viewport side matches the end point of the last segment, so one tile holds
            // exactly one period and repeats without a seam.
            VisualBrush backgroundBrush = CreateBrush(new Rect(0, 0, 24, 24));
            backgroundBrush.Visual = canvas;
            return backgroundBrush;
        }

        /// <summary>
        /// Absolute viewport units fix the tile size in the painted element's own coordinates. The
        /// dash period therefore stays the same however long the border is, and tiles line up from
        /// that space's origin. Stretch.Fill maps the canvas contents, about one unit high, onto
        /// the full square tile, so the pattern changes only along x.
        /// </summary>
        static VisualBrush CreateBrush(Rect viewPort) {
            return new VisualBrush() { TileMode = TileMode.Tile, Stretch = Stretch.Fill, Viewport = viewPort, ViewportUnits = BrushMappingMode.Absolute };
        }
    }
}
