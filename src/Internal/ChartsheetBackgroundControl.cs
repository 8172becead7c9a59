/*
 * Fills each laid-out page with the control's Background brush, but only while the document has an
 * active chartsheet. OnRender checks the layout info and its page list first, then DrawPage paints
 * each page inside a clip set to that page's bounds.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
    using System.Windows;
    using System.Windows.Automation.Peers;
    using System.Windows.Media;
    using DevExpress.Office.Utils;
    using DevExpress.Garsator.Printing;
    using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
    using DevExpress.Garsator.Spreadsheet.Implementations.Internal;
    using DevExpress.SyvoRia.Layout;

    public class ChartsheetBackgroundControl : WorksheetPaintControl {
        public ChartsheetBackgroundControl() {
            DefaultStyleKey = typeof(ChartsheetBackgroundControl);
            // Aliased edge mode keeps the page rectangle edges sharp instead of blending them
            // across pixel boundaries.
            RenderOptions.SetEdgeMode(this, EdgeMode.Aliased);
        }
        protected override void OnRender(DrawingContext dc) {
            base.OnRender(dc);
            // With no layout info or no active chartsheet, only the base rendering is drawn.
            if (LayoutInfo == null || LayoutInfo.DocumentModel.ActiveChartsheet == null) return;
            ChunkedList<Page> pages = LayoutInfo.Pages;
            if (pages == null || pages.Count == 0) return;
            foreach (Page page in pages)
                DrawPage(dc, page);
        }
        void DrawPage(DrawingContext dc, Page page) {
            dc.PushClip(new RectangleGeometry() { Rect = new Rect(page.Bounds.X, page.Bounds.Y, page.Bounds.Width, page.Bounds.Height) });
            // The finally block always pops the pushed clip, so the clip cannot restrict drawing
            // of later pages or elements.
            try {
                dc.DrawRectangle(Background, null, page.Bounds.ToRect());
            } finally {
                dc.Pop();
            }
        }
    }
}
