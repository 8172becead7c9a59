/*
 * Maps border line styles to arrays of float lengths. The static constructor fills a dictionary
 * once, and GetPattern looks styles up in it, falling back to a one-element array for any style
 * without an entry.
 */
using System.Collections.Generic;
using DevExpress.Export.Xl;

namespace DevExpress.Garsator.Spreadsheet.Internal {
    public static class LinePatternProvider {
        /// <summary>
        /// Filled once by PopulatePatterns before any GetPattern call can run, and never changed
        /// afterwards.
        /// </summary>
        static Dictionary<XlBorderLineStyle, float[]> patterns;

        static LinePatternProvider() {
            PopulatePatterns();
        }

        /// <summary>
        /// A mapped style returns the same stored array on every call, so a caller that changes its
        /// elements changes the result for all later callers. An unmapped style gets a fresh {1}
        /// each time.
        /// </summary>
        public static float[] GetPattern(XlBorderLineStyle style) {
            float[] result = null;
            if (patterns.TryGetValue(style, out result))
                return result;
            return new float[] { 1 };
        }

        static void PopulatePatterns() {
            patterns = new Dictionary<XlBorderLineStyle, float[]>();
            patterns.Add(XlBorderLineStyle.Dashed, CreateDashPattern());
            patterns.Add(XlBorderLineStyle.Dotted, CreateDottedPattern());
            patterns.Add(XlBorderLineStyle.Hair, CreateHairPattern());
            patterns.Add(XlBorderLineStyle.MediumDashed, CreateMediumDashedPattern());
            patterns.Add(XlBorderLineStyle.DashDot, CreateDashDotPattern());
            patterns.Add(XlBorderLineStyle.MediumDashDot, CreateMediumDashDotPattern());
            patterns.Add(XlBorderLineStyle.MediumDashDotDot, CreateMediumDashDotDotPattern());
            // SlantDashDot reuses the dash-dot values, but because the builder runs again it gets
            // its own array instance.
            patterns.Add(XlBorderLineStyle.SlantDashDot, CreateDashDotPattern());
            patterns.Add(XlBorderLineStyle.DashDotDot, CreateDashDotDotPattern());
        }

        static float[] CreateDashPattern() {
            return new float[] { 2, 2 };
        }

        static float[] CreateDottedPattern() {
            return new float[] { 1, 3 };
        }

        static float[] CreateHairPattern() {
            return new float[] { 0, 2 };
        }

        static float[] CreateMediumDashedPattern() {
            return new float[] { 7, 5 };
        }

        static float[] CreateDashDotPattern() {
            return new float[] { 7, 4, 2, 4 };
        }

        static float[] CreateDashDotDotPattern() {
            return new float[] { 7, 4, 2, 4, 2, 4 };
        }

        static float[] CreateMediumDashDotPattern() {
            return new float[] { 6, 5, 1, 5 };
        }

        static float[] CreateMediumDashDotDotPattern() {
            return new float[] { 6, 5, 1, 5, 1, 5 };
        }
    }
}
