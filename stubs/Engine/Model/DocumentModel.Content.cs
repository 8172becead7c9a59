/* Stand-in for the engine's document model: the workbook (its worksheets and chart sheets, the active sheet,
   styles, theme, the culture of its options, defined names) and the events that report its changes to the control. */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DevExpress.Office;
using DevExpress.Office.DrawingML;
using DevExpress.Office.History;
using DevExpress.Office.Layout;
using DevExpress.Office.Model;
using DevExpress.Spreadsheet;

namespace DevExpress.SyvoRia.Model {
	public enum DocumentModelChangeType {
		None,
		CreateEmptyDocument,
		LoadNewDocument
	}
	public class CellChangedEventArgs : EventArgs {
		public CellChangedEventArgs(Cell cell) {
			Cell = cell;
		}
		public Cell Cell { get; private set; }
	}
	public partial class DocumentModel : DocumentModelBase<DocumentFormat>, IDocumentModel {
		readonly WorksheetCollection sheets = new WorksheetCollection();
		readonly List<Chartsheet> chartsheets = new List<Chartsheet>();
		readonly List<DefinedName> definedNames = new List<DefinedName>();
		readonly DocumentCache cache = new DocumentCache();
		readonly DocumentHistory history = new DocumentHistory();
		readonly DocumentLayoutUnitConverter layoutUnitConverter = new DocumentLayoutUnitConverter();
		readonly UIBorderInfoRepository uiBorderInfoRepository = new UIBorderInfoRepository();
		readonly WorkbookDataContext dataContext;
		readonly StyleSheet styleSheet;
		OfficeTheme officeTheme = new OfficeTheme();
		int activeSheetIndex;
		Chartsheet activeChartsheet;
		int updateCount;
		bool selectionChangedInUpdate;
		readonly DocumentOptions options;
		public DocumentModel()
			: this(new DocumentOptions()) {
		}
		public DocumentModel(DocumentOptions options) {
			this.options = options;
			dataContext = new WorkbookDataContext(this);
			styleSheet = new StyleSheet(this);
			SkinBackColor = Color.White;
			SkinForeColor = Color.Black;
			sheets.Add(CreateWorksheet());
		}
		public WorksheetCollection Sheets { get { return sheets; } }
		public List<Chartsheet> Chartsheets { get { return chartsheets; } }
		public List<DefinedName> DefinedNames { get { return definedNames; } }
		public StyleSheet StyleSheet { get { return styleSheet; } }
		public DocumentCache Cache { get { return cache; } }
		public DocumentHistory History { get { return history; } }
		public DocumentLayoutUnitConverter LayoutUnitConverter { get { return layoutUnitConverter; } }
		public UIBorderInfoRepository UiBorderInfoRepository { get { return uiBorderInfoRepository; } }
		public WorkbookDataContext DataContext { get { return dataContext; } }
		public OfficeTheme OfficeTheme { get { return officeTheme; } set { officeTheme = value; } }
		public CultureInfo Culture { get { return options.Culture; } }
		public Color SkinBackColor { get; set; }
		public Color SkinForeColor { get; set; }
		public bool ShowReferenceSelection { get; set; }
		public bool ReferenceEditMode { get; set; }
		public bool IsSetContentMode { get; private set; }
		public bool IsUpdateLocked { get { return updateCount > 0; } }
		#region Sheets
		public Worksheet CreateWorksheet() {
			int number = sheets.Count + 1;
			while (sheets["Sheet" + number] != null)
				number++;
			return new Worksheet(this, "Sheet" + number);
		}
		public int ActiveSheetIndex {
			get { return activeSheetIndex; }
			set {
				if (value < 0 || value >= sheets.Count)
					throw new ArgumentOutOfRangeException("value");
				if (activeSheetIndex == value && activeChartsheet == null)
					return;
				string oldName = GetActiveSheetCore().Name;
				activeChartsheet = null;
				activeSheetIndex = value;
				ActiveSheetChangedEventHandler handler = ActiveSheetChanged;
				if (handler != null)
					handler(this, new ActiveSheetChangedEventArgs(oldName, sheets[value].Name));
			}
		}
		public Worksheet ActiveSheet { get { return activeSheetIndex < sheets.Count ? sheets[activeSheetIndex] : null; } }
		// A chart sheet shown instead of the active worksheet until a worksheet is activated.
		public Chartsheet ActiveChartsheet {
			get { return activeChartsheet; }
			set {
				string oldName = GetActiveSheetCore().Name;
				activeChartsheet = value;
				ActiveSheetChangedEventHandler handler = ActiveSheetChanged;
				if (handler != null)
					handler(this, new ActiveSheetChangedEventArgs(oldName, GetActiveSheetCore().Name));
			}
		}
		public InternalSheetBase GetActiveSheetCore() {
			return (InternalSheetBase)activeChartsheet ?? ActiveSheet;
		}
		#endregion
		#region Events
		public event EventHandler DocumentCleared;
		public event EventHandler InnerSelectionChanged;
		public event EventHandler<CellChangedEventArgs> CellChanged;
		public event ShapeChangedEventHandler InnerChartTypeChanged;
		public event ActiveSheetChangedEventHandler ActiveSheetChanged;
		internal void RaiseInnerSelectionChanged(InternalSheetBase sheet) {
			if (sheet != GetActiveSheetCore())
				return;
			if (IsUpdateLocked) {
				selectionChangedInUpdate = true;
				return;
			}
			EventHandler handler = InnerSelectionChanged;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
		internal void RaiseCellChanged(Cell cell) {
			EventHandler<CellChangedEventArgs> handler = CellChanged;
			// while a document is set, its cells are reported once by DocumentLoaded
			if (handler != null && !IsSetContentMode)
				handler(this, new CellChangedEventArgs(cell));
		}
		internal void RaiseInnerChartTypeChanged(Chart chart) {
			ShapeChangedEventHandler handler = InnerChartTypeChanged;
			if (handler != null)
				handler(this, new ShapeChangedEventArgs(chart.Worksheet.Name));
		}
		#endregion
		#region Update and set content
		public void BeginUpdate() {
			updateCount++;
		}
		public void EndUpdate() {
			if (updateCount == 0 || --updateCount > 0)
				return;
			if (selectionChangedInUpdate) {
				selectionChangedInUpdate = false;
				RaiseInnerSelectionChanged(GetActiveSheetCore());
			}
		}
		public void BeginSetContent() {
			IsSetContentMode = true;
			sheets.Clear();
			chartsheets.Clear();
			definedNames.Clear();
			// a new or loaded document keeps no workbook protection, properties or password of the previous one
			protection = new SheetProtection();
			documentProperties = new DocumentProperties();
			EncryptionPassword = null;
			activeSheetIndex = 0;
			activeChartsheet = null;
			EventHandler handler = DocumentCleared;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
		public void EndSetContent(DocumentModelChangeType changeType) {
			if (sheets.Count == 0)
				sheets.Add(CreateWorksheet());
			if (activeSheetIndex >= sheets.Count)
				activeSheetIndex = 0;
			IsSetContentMode = false;
		}
		#endregion
	}
}
namespace DevExpress.Office.History {
	/// <summary>
	/// In this stub the history only counts how many times it has been disabled and records no undo
	/// items, unlike the library's DocumentHistory, which keeps items for undo and redo.
	/// </summary>
	public class DocumentHistory {
		int disabledCount;
		public bool IsEnabled { get { return disabledCount == 0; } }
		public void DisableHistory() {
			disabledCount++;
		}
		public void EnableHistory() {
			if (disabledCount > 0)
				disabledCount--;
		}
	}
}
namespace DevExpress.Office.Layout {
	public class DocumentLayoutUnitConverter {
		public const float LayoutUnitsPerInch = 300f;
		public Rectangle LayoutUnitsToPixels(Rectangle bounds, float dpiX, float dpiY) {
			return Rectangle.FromLTRB(ToPixels(bounds.Left, dpiX), ToPixels(bounds.Top, dpiY), ToPixels(bounds.Right, dpiX), ToPixels(bounds.Bottom, dpiY));
		}
		static int ToPixels(int value, float dpi) {
			return (int)Math.Round(value * dpi / LayoutUnitsPerInch);
		}
	}
}
namespace DevExpress.Office {
	public interface IDocumentModel {
		object GetService(Type serviceType);
	}
}
namespace DevExpress.Office.Model {
	public abstract class DocumentModelBase<TFormat> {
		public static float DpiX { get { return 96f; } }
		public static float DpiY { get { return 96f; } }
		public static float Dpi { get { return DpiY; } }
	}
}
namespace DevExpress.Spreadsheet {
	public class DocumentFormat {
		public static readonly DocumentFormat OpenXml = new DocumentFormat("OpenXml");
		public static readonly DocumentFormat Csv = new DocumentFormat("Csv");
		readonly string name;
		public DocumentFormat(string name) {
			this.name = name;
		}
		public override string ToString() {
			return name;
		}
	}
	public enum DataValidationErrorStyle {
		Stop,
		Warning,
		Information
	}
	public class ActiveSheetChangedEventArgs : EventArgs {
		public ActiveSheetChangedEventArgs(string oldActiveSheetName, string newActiveSheetName) {
			OldActiveSheetName = oldActiveSheetName;
			NewActiveSheetName = newActiveSheetName;
		}
		public string OldActiveSheetName { get; private set; }
		public string NewActiveSheetName { get; private set; }
	}
	public delegate void ActiveSheetChangedEventHandler(object sender, ActiveSheetChangedEventArgs e);
	public class ShapeChangedEventArgs : EventArgs {
		public ShapeChangedEventArgs(string sheetName) {
			SheetName = sheetName;
		}
		public string SheetName { get; private set; }
	}
	public delegate void ShapeChangedEventHandler(object sender, ShapeChangedEventArgs e);
}
