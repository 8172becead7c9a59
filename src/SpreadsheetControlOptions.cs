/*
 * The control's options: the WPF wrappers of the engine's behaviour, import and chart axis options, each
 * attached to the matching options object of the engine's DocumentOptions, and the document culture.
 */
using System.Globalization;
using DevExpress.SyvoRia;

namespace DevExpress.Garsator.Spreadsheet {
	/// <summary>
	/// Each wrapper is attached through Source, which pushes the wrapper's non-default values to
	/// the engine object and then reads every value back. The wrappers here are newly created, so
	/// they end up showing the engine's current values.
	/// </summary>
	public class SpreadsheetControlOptions {
		/// <summary>
		/// Kept only for Culture, which has no wrapper and reads and writes the engine's
		/// DocumentOptions directly.
		/// </summary>
		readonly DocumentOptions source;
		public SpreadsheetControlOptions(DocumentOptions source) {
			this.source = source;
			// Each wrapper is created once here and its setter is private, so every property
			// returns the same wrapper for the life of this object. Bindings made to a wrapper
			// therefore stay attached to it.
			ColumnBehavior = new SpreadsheetColumnBehaviorOptions() { Source = source.Behavior.Column };
			RowBehavior = new SpreadsheetRowBehaviorOptions() { Source = source.Behavior.Row };
			CommentBehavior = new SpreadsheetCommentBehaviorOptions() { Source = source.Behavior.Comment };
			DrawingBehavior = new SpreadsheetDrawingBehaviorOptions() { Source = source.Behavior.Drawing };
			GroupBehavior = new SpreadsheetGroupBehaviorOptions() { Source = source.Behavior.Group };
			ProtectionBehavior = new SpreadsheetProtectionBehaviorOptions() { Source = source.Behavior.Protection };
			WorksheetBehavior = new SpreadsheetWorksheetBehaviorOptions() { Source = source.Behavior.Worksheet };
			SelectionBehavior = new SpreadsheetSelectionBehaviorOptions() { Source = source.Behavior.Selection };
			CsvImport = new SpreadsheetCsvImportOptions() { Source = source.Import.Csv };
			OpenXmlImport = new SpreadsheetOpenXmlImportOptions() { Source = source.Import.OpenXml };
			AxisLabelOverlapping = new SpreadsheetAxisLabelOverlappingOptions() { Source = source.AxisLabelOverlapping };
		}
		public SpreadsheetColumnBehaviorOptions ColumnBehavior { get; private set; }
		public SpreadsheetRowBehaviorOptions RowBehavior { get; private set; }
		public SpreadsheetCommentBehaviorOptions CommentBehavior { get; private set; }
		public SpreadsheetDrawingBehaviorOptions DrawingBehavior { get; private set; }
		public SpreadsheetGroupBehaviorOptions GroupBehavior { get; private set; }
		public SpreadsheetProtectionBehaviorOptions ProtectionBehavior { get; private set; }
		public SpreadsheetWorksheetBehaviorOptions WorksheetBehavior { get; private set; }
		public SpreadsheetSelectionBehaviorOptions SelectionBehavior { get; private set; }
		public SpreadsheetCsvImportOptions CsvImport { get; private set; }
		public SpreadsheetOpenXmlImportOptions OpenXmlImport { get; private set; }
		public SpreadsheetAxisLabelOverlappingOptions AxisLabelOverlapping { get; private set; }
		/// <summary>
		/// Passed straight through to the engine, so a change made on the engine side shows here at
		/// once. This class raises no change notification for it.
		/// </summary>
		public CultureInfo Culture {
			get { return source.Culture; }
			set { source.Culture = value; }
		}
	}
}
