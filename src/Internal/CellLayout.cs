/*
 * Pairs a cell index with the rectangle the cell is arranged into. The index is fixed after
 * construction, while the rectangle can be replaced.
 */
using System;
using System.Windows;
using DevExpress.Office.PInvoke;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Internal {
    class CellLayout {
        public CellLayout(int index, Rect rect) {
            Index = index;
            ArrangeRect = rect;
        }
        public int Index { get; private set; }
        public Rect ArrangeRect { get; set; }
    }
}
