/* Stand-in for the engine's behaviour and view options that the control wraps: plain settings that report each change. */
using DevExpress.SyvoRia.Import;
using DevExpress.Utils;

namespace DevExpress.SyvoRia {
	public enum DocumentCapability {
		Default,
		Disabled,
		Enabled,
		Hidden
	}
	public enum ShowSelectionMode {
		Default,
		Focused
	}
	public enum MoveActiveCellModeOnEnterPress {
		None,
		Down,
		Right,
		Up,
		Left
	}
	public class SpreadsheetColumnBehaviorOptions : BaseOptions {
		DocumentCapability insert, delete, resize, autoFit, hide, unhide;
		public DocumentCapability Insert { get { return insert; } set { SetValue(ref insert, value); } }
		public DocumentCapability Delete { get { return delete; } set { SetValue(ref delete, value); } }
		public DocumentCapability Resize { get { return resize; } set { SetValue(ref resize, value); } }
		public DocumentCapability AutoFit { get { return autoFit; } set { SetValue(ref autoFit, value); } }
		public DocumentCapability Hide { get { return hide; } set { SetValue(ref hide, value); } }
		public DocumentCapability Unhide { get { return unhide; } set { SetValue(ref unhide, value); } }
	}
	public class SpreadsheetRowBehaviorOptions : BaseOptions {
		DocumentCapability insert, delete, resize, autoFit, hide, unhide;
		public DocumentCapability Insert { get { return insert; } set { SetValue(ref insert, value); } }
		public DocumentCapability Delete { get { return delete; } set { SetValue(ref delete, value); } }
		public DocumentCapability Resize { get { return resize; } set { SetValue(ref resize, value); } }
		public DocumentCapability AutoFit { get { return autoFit; } set { SetValue(ref autoFit, value); } }
		public DocumentCapability Hide { get { return hide; } set { SetValue(ref hide, value); } }
		public DocumentCapability Unhide { get { return unhide; } set { SetValue(ref unhide, value); } }
	}
	public class SpreadsheetCommentBehaviorOptions : BaseOptions {
		DocumentCapability insert, edit, delete, showHide, move, resize;
		public DocumentCapability Insert { get { return insert; } set { SetValue(ref insert, value); } }
		public DocumentCapability Edit { get { return edit; } set { SetValue(ref edit, value); } }
		public DocumentCapability Delete { get { return delete; } set { SetValue(ref delete, value); } }
		public DocumentCapability ShowHide { get { return showHide; } set { SetValue(ref showHide, value); } }
		public DocumentCapability Move { get { return move; } set { SetValue(ref move, value); } }
		public DocumentCapability Resize { get { return resize; } set { SetValue(ref resize, value); } }
	}
	public class SpreadsheetDrawingBehaviorOptions : BaseOptions {
		DocumentCapability move, resize, changeZOrder, rotate;
		public DocumentCapability Move { get { return move; } set { SetValue(ref move, value); } }
		public DocumentCapability Resize { get { return resize; } set { SetValue(ref resize, value); } }
		public DocumentCapability ChangeZOrder { get { return changeZOrder; } set { SetValue(ref changeZOrder, value); } }
		public DocumentCapability Rotate { get { return rotate; } set { SetValue(ref rotate, value); } }
	}
	public class SpreadsheetGroupBehaviorOptions : BaseOptions {
		DocumentCapability group, ungroup, collapse, expand, changeSettings, collapseExpandOnProtectedSheet, collapseExpandOnReadOnlyControl;
		public DocumentCapability Group { get { return group; } set { SetValue(ref group, value); } }
		public DocumentCapability Ungroup { get { return ungroup; } set { SetValue(ref ungroup, value); } }
		public DocumentCapability Collapse { get { return collapse; } set { SetValue(ref collapse, value); } }
		public DocumentCapability Expand { get { return expand; } set { SetValue(ref expand, value); } }
		public DocumentCapability ChangeSettings { get { return changeSettings; } set { SetValue(ref changeSettings, value); } }
		public DocumentCapability CollapseExpandOnProtectedSheet { get { return collapseExpandOnProtectedSheet; } set { SetValue(ref collapseExpandOnProtectedSheet, value); } }
		public DocumentCapability CollapseExpandOnReadOnlyControl { get { return collapseExpandOnReadOnlyControl; } set { SetValue(ref collapseExpandOnReadOnlyControl, value); } }
	}
	public class SpreadsheetProtectionBehaviorOptions : BaseOptions {
		DocumentCapability protectSheet, unprotectSheet, protectWorkbook, unprotectWorkbook, allowUsersToEditRange;
		public DocumentCapability ProtectSheet { get { return protectSheet; } set { SetValue(ref protectSheet, value); } }
		public DocumentCapability UnprotectSheet { get { return unprotectSheet; } set { SetValue(ref unprotectSheet, value); } }
		public DocumentCapability ProtectWorkbook { get { return protectWorkbook; } set { SetValue(ref protectWorkbook, value); } }
		public DocumentCapability UnprotectWorkbook { get { return unprotectWorkbook; } set { SetValue(ref unprotectWorkbook, value); } }
		public DocumentCapability AllowUsersToEditRange { get { return allowUsersToEditRange; } set { SetValue(ref allowUsersToEditRange, value); } }
	}
	public class SpreadsheetWorksheetBehaviorOptions : BaseOptions {
		DocumentCapability insert, delete, rename, hide, unhide, tabColor;
		public DocumentCapability Insert { get { return insert; } set { SetValue(ref insert, value); } }
		public DocumentCapability Delete { get { return delete; } set { SetValue(ref delete, value); } }
		public DocumentCapability Rename { get { return rename; } set { SetValue(ref rename, value); } }
		public DocumentCapability Hide { get { return hide; } set { SetValue(ref hide, value); } }
		public DocumentCapability Unhide { get { return unhide; } set { SetValue(ref unhide, value); } }
		public DocumentCapability TabColor { get { return tabColor; } set { SetValue(ref tabColor, value); } }
	}
	public class SpreadsheetSelectionOptions : BaseOptions {
		bool allowMultiSelection = true, allowExtendSelection = true, hideSelection;
		ShowSelectionMode showSelectionMode;
		MoveActiveCellModeOnEnterPress moveActiveCellMode = MoveActiveCellModeOnEnterPress.Down;
		public bool AllowMultiSelection { get { return allowMultiSelection; } set { SetValue(ref allowMultiSelection, value); } }
		public bool AllowExtendSelection { get { return allowExtendSelection; } set { SetValue(ref allowExtendSelection, value); } }
		public ShowSelectionMode ShowSelectionMode { get { return showSelectionMode; } set { SetValue(ref showSelectionMode, value); } }
		public MoveActiveCellModeOnEnterPress MoveActiveCellMode { get { return moveActiveCellMode; } set { SetValue(ref moveActiveCellMode, value); } }
		public bool HideSelection { get { return hideSelection; } set { SetValue(ref hideSelection, value); } }
	}
	public class SpreadsheetAxisLabelOverlappingOptions : BaseOptions {
		bool allowHide = true, allowRotate = true, allowStagger = true;
		int minIndent = 5;
		public bool AllowHide { get { return allowHide; } set { SetValue(ref allowHide, value); } }
		public bool AllowRotate { get { return allowRotate; } set { SetValue(ref allowRotate, value); } }
		public bool AllowStagger { get { return allowStagger; } set { SetValue(ref allowStagger, value); } }
		public int MinIndent { get { return minIndent; } set { SetValue(ref minIndent, value); } }
	}
	public class SpreadsheetBehaviorOptions {
		public SpreadsheetBehaviorOptions() {
			Column = new SpreadsheetColumnBehaviorOptions();
			Row = new SpreadsheetRowBehaviorOptions();
			Comment = new SpreadsheetCommentBehaviorOptions();
			Drawing = new SpreadsheetDrawingBehaviorOptions();
			Group = new SpreadsheetGroupBehaviorOptions();
			Protection = new SpreadsheetProtectionBehaviorOptions();
			Worksheet = new SpreadsheetWorksheetBehaviorOptions();
			Selection = new SpreadsheetSelectionOptions();
		}
		public SpreadsheetColumnBehaviorOptions Column { get; private set; }
		public SpreadsheetRowBehaviorOptions Row { get; private set; }
		public SpreadsheetCommentBehaviorOptions Comment { get; private set; }
		public SpreadsheetDrawingBehaviorOptions Drawing { get; private set; }
		public SpreadsheetGroupBehaviorOptions Group { get; private set; }
		public SpreadsheetProtectionBehaviorOptions Protection { get; private set; }
		public SpreadsheetWorksheetBehaviorOptions Worksheet { get; private set; }
		public SpreadsheetSelectionOptions Selection { get; private set; }
	}
	public class SpreadsheetImportOptions {
		public SpreadsheetImportOptions() {
			Csv = new CsvDocumentImporterOptions();
			OpenXml = new OpenXmlDocumentImporterOptions();
		}
		public CsvDocumentImporterOptions Csv { get; private set; }
		public OpenXmlDocumentImporterOptions OpenXml { get; private set; }
	}
	public partial class DocumentOptions {
		readonly SpreadsheetBehaviorOptions behavior = new SpreadsheetBehaviorOptions();
		readonly SpreadsheetImportOptions import = new SpreadsheetImportOptions();
		readonly SpreadsheetAxisLabelOverlappingOptions axisLabelOverlapping = new SpreadsheetAxisLabelOverlappingOptions();
		public SpreadsheetBehaviorOptions Behavior { get { return behavior; } }
		public SpreadsheetImportOptions Import { get { return import; } }
		public SpreadsheetAxisLabelOverlappingOptions AxisLabelOverlapping { get { return axisLabelOverlapping; } }
	}
}
