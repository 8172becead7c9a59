/* Stand-in for the engine's Format Cells view models: the values of the dialog's Number, Alignment, Font,
   Fill, Border and Protection pages, read from the selection (blank where its cells differ, the borders from its
   top-left and bottom-right cells) and those the dialog set written to every selected cell on OK; the gradient
   of the Fill Effects dialog, written back to its Format Cells view model;
   and the format of a conditional formatting rule, shown in the same pages and written to the rule's
   differential format. */
using System;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Export.Xl;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Forms {
	public class FormatCellsViewModel : FormViewModelBase {
		readonly ISpreadsheetControl control;
		XlPatternType patternStyle;
		Color patternColor = Color.Empty;
		Color backgroundColor = Color.Empty;
		MergedGradientFill gradientFill;
		XlBorderLineStyle lineStyle = XlBorderLineStyle.Thin;
		Color lineColor = Color.Empty;
		bool leftBorder, rightBorder, topBorder, bottomBorder;
		XlUnderlineType? underline;
		bool? strikeThrough;
		Color? fontColor = Color.Empty;
		int horizontalAlignmentIndex, verticalAlignmentIndex, textDirectionIndex;
		int? indent, textRotation;
		bool? superscript, subscript, locked, hidden;
		// the properties the dialog set after reading the selection
		readonly HashSet<string> setProperties = new HashSet<string>();
		// the formats of the cells in the selection's used part, and the default one where a position has no cell
		readonly List<CellFormat> formats = new List<CellFormat>();
		protected FormatCellsViewModel(ISpreadsheetControl control) {
			this.control = control;
			NumberFormatViewModel = new NumberFormatViewModel();
			HorizontalAlignments = new List<string>(Enum.GetNames(typeof(XlHorizontalAlignment)));
			VerticalAlignments = new List<string>(Enum.GetNames(typeof(XlVerticalAlignment)));
			TextDirections = new List<string>() { "Context", "Left-to-Right", "Right-to-Left" };
		}
		public FormatCellsViewModel(ISpreadsheetControl control, FormatCellsFormInitialTabPage initialTabPage)
			: this(control) {
			InitialTabPage = initialTabPage;
			CellRange range = Sheet.Selection.ActiveRange;
			CellFormat first = GetFormat(range.TopLeft);
			CellFormat last = GetFormat(range.BottomRight);
			CellRange used = Sheet.GetUsedPart(range);
			foreach (Cell cell in Sheet.GetExistingCells())
				if (used.ContainsCell(cell.Position))
					formats.Add(cell.FormatInfo);
			if (formats.Count < (long)(used.BottomRight.Column - used.TopLeft.Column + 1) * (used.BottomRight.Row - used.TopLeft.Row + 1))
				formats.Add(new CellFormat());
			NumberFormatViewModel.NumberFormat = Read(x => x.NumberFormatInfo.FormatCode, null);
			HorizontalAlignmentIndex = Read(x => (int)x.Alignment.Horizontal, -1);
			VerticalAlignmentIndex = Read(x => (int)x.Alignment.Vertical, -1);
			Indent = Read(x => (int?)x.Alignment.Indent, null);
			TextDirectionIndex = Read(x => x.Alignment.ReadingOrder, -1);
			TextRotation = Read(x => (int?)x.Alignment.TextRotation, null);
			underline = Read(x => (XlUnderlineType?)x.Font.Underline, null);
			strikeThrough = Read(x => (bool?)x.Font.StrikeThrough, null);
			fontColor = Read(x => (Color?)x.Font.Color, null);
			Superscript = Read(x => (bool?)x.Font.Superscript, null);
			Subscript = Read(x => (bool?)x.Font.Subscript, null);
			CellFill fill = Read(x => Tuple.Create(x.Fill.PatternType, x.Fill.ForeColor, x.Fill.BackColor, x.Fill.GradientFill), null) != null ? first.Fill : new CellFill();
			if (fill.GradientFill != null)
				gradientFill = fill.GradientFill;
			else if (fill.PatternType == XlPatternType.Solid)
				backgroundColor = fill.ForeColor; // a solid fill reads as the background colour it shows as
			else if (fill.PatternType != XlPatternType.None) {
				patternStyle = fill.PatternType;
				patternColor = fill.ForeColor;
				backgroundColor = fill.BackColor;
			}
			leftBorder = ReadBorder(first.Borders.Left);
			topBorder = ReadBorder(first.Borders.Top);
			rightBorder = ReadBorder(last.Borders.Right);
			bottomBorder = ReadBorder(last.Borders.Bottom);
			Locked = Read(x => (bool?)x.Locked, null);
			Hidden = Read(x => (bool?)x.Hidden, null);
			string readNumberFormat = NumberFormatViewModel.NumberFormat;
			NumberFormatViewModel.PropertyChanged += (sender, e) => {
				if (NumberFormatViewModel.NumberFormat != readNumberFormat)
					setProperties.Add("NumberFormat");
			};
			PropertyChanged += (sender, e) => setProperties.Add(e.PropertyName);
		}
		public ISpreadsheetControl Control { get { return control; } }
		public FormatCellsFormInitialTabPage InitialTabPage { get; private set; }
		public List<string> HorizontalAlignments { get; private set; }
		public List<string> VerticalAlignments { get; private set; }
		public List<string> TextDirections { get; private set; }
		Worksheet Sheet { get { return control.InnerControl.DocumentModel.ActiveSheet; } }
		public NumberFormatViewModel NumberFormatViewModel { get; private set; }
		#region Alignment
		public int HorizontalAlignmentIndex { get { return horizontalAlignmentIndex; } set { SetProperty(ref horizontalAlignmentIndex, value, "HorizontalAlignmentIndex"); } }
		public int VerticalAlignmentIndex { get { return verticalAlignmentIndex; } set { SetProperty(ref verticalAlignmentIndex, value, "VerticalAlignmentIndex"); } }
		public int? Indent { get { return indent; } set { SetProperty(ref indent, value, "Indent"); } }
		public int TextDirectionIndex { get { return textDirectionIndex; } set { SetProperty(ref textDirectionIndex, value, "TextDirectionIndex"); } }
		public int? TextRotation { get { return textRotation; } set { SetProperty(ref textRotation, value, "TextRotation"); } }
		#endregion
		#region Font
		public List<XlUnderlineType> UnderlineTypes { get { return new List<XlUnderlineType>() { XlUnderlineType.None, XlUnderlineType.Single, XlUnderlineType.Double }; } }
		public XlUnderlineType? Underline { get { return underline; } set { SetProperty(ref underline, value, "Underline"); } }
		public bool? StrikeThrough { get { return strikeThrough; } set { SetProperty(ref strikeThrough, value, "StrikeThrough"); } }
		public Color? FontColor { get { return fontColor; } set { SetProperty(ref fontColor, value, "FontColor"); } }
		public bool? Superscript { get { return superscript; } set { SetProperty(ref superscript, value, "Superscript"); } }
		public bool? Subscript { get { return subscript; } set { SetProperty(ref subscript, value, "Subscript"); } }
		#endregion
		#region Fill
		// a background colour or pattern chosen after a gradient replaces it
		public XlPatternType PatternStyle { get { return patternStyle; } set { ClearGradient(patternStyle, value); SetProperty(ref patternStyle, value, "PatternStyle"); } }
		public Color PatternColor { get { return patternColor; } set { SetProperty(ref patternColor, value, "PatternColor"); } }
		public Color BackgroundColor { get { return backgroundColor; } set { ClearGradient(backgroundColor, value); SetProperty(ref backgroundColor, value, "BackgroundColor"); } }
		public MergedGradientFill GradientFill { get { return gradientFill; } set { SetProperty(ref gradientFill, value, "GradientFill"); } }
		void ClearGradient<T>(T oldValue, T value) {
			if (!EqualityComparer<T>.Default.Equals(oldValue, value))
				GradientFill = null;
		}
		#endregion
		#region Border
		public XlBorderLineStyle LineStyle { get { return lineStyle; } set { SetProperty(ref lineStyle, value, "LineStyle"); } }
		public Color LineColor { get { return lineColor; } set { SetProperty(ref lineColor, value, "LineColor"); } }
		public bool LeftBorder { get { return leftBorder; } set { SetProperty(ref leftBorder, value, "LeftBorder"); } }
		public bool RightBorder { get { return rightBorder; } set { SetProperty(ref rightBorder, value, "RightBorder"); } }
		public bool TopBorder { get { return topBorder; } set { SetProperty(ref topBorder, value, "TopBorder"); } }
		public bool BottomBorder { get { return bottomBorder; } set { SetProperty(ref bottomBorder, value, "BottomBorder"); } }
		public void SetNoBorders() {
			SetBorders(false);
		}
		public void SetOutlineBorders() {
			SetBorders(true);
		}
		void SetBorders(bool value) {
			leftBorder = rightBorder = topBorder = bottomBorder = value;
			foreach (string name in new[] { "LeftBorder", "RightBorder", "TopBorder", "BottomBorder" })
				OnPropertyChanged(name);
		}
		bool ReadBorder(BorderLine line) {
			if (line.LineStyle == XlBorderLineStyle.None)
				return false;
			lineStyle = line.LineStyle;
			lineColor = line.Color;
			return true;
		}
		#endregion
		#region Protection
		public bool? Locked { get { return locked; } set { SetProperty(ref locked, value, "Locked"); } }
		public bool? Hidden { get { return hidden; } set { SetProperty(ref hidden, value, "Hidden"); } }
		#endregion
		CellFormat GetFormat(CellPosition position) {
			ICell cell = Sheet.TryGetCell(position.Column, position.Row);
			return cell != null ? cell.FormatInfo : new CellFormat();
		}
		// the value all the selection's used cells share, or the blank one where they differ
		T Read<T>(Func<CellFormat, T> value, T blank) {
			T shared = value(formats[0]);
			return formats.TrueForAll(x => EqualityComparer<T>.Default.Equals(value(x), shared)) ? shared : blank;
		}
		public virtual void ApplyChanges() {
			CellRange range = Sheet.GetUsedPart(Sheet.Selection.ActiveRange);
			// what the dialog set is looked up once, as the changes made to each cell
			List<Action<CellFormat>> changes = new List<Action<CellFormat>>();
			if (IsSet("NumberFormat")) {
				NumberFormatInfo numberFormat = new NumberFormatInfo(NumberFormatViewModel.NumberFormat);
				changes.Add(x => x.NumberFormatInfo = numberFormat);
			}
			ApplyAlignment(changes);
			ApplyFont(changes);
			if (IsSet("GradientFill") || IsSet("PatternStyle") || IsSet("PatternColor") || IsSet("BackgroundColor"))
				changes.Add(x => ApplyFill(x.Fill));
			if (IsSet("Locked"))
				changes.Add(x => x.Locked = Locked.Value);
			if (IsSet("Hidden"))
				changes.Add(x => x.Hidden = Hidden.Value);
			bool left = IsBorderChanged("LeftBorder", LeftBorder), right = IsBorderChanged("RightBorder", RightBorder);
			bool top = IsBorderChanged("TopBorder", TopBorder), bottom = IsBorderChanged("BottomBorder", BottomBorder);
			for (int row = range.TopLeft.Row; row <= range.BottomRight.Row; row++)
				for (int column = range.TopLeft.Column; column <= range.BottomRight.Column; column++) {
					Cell cell = Sheet.GetCell(column, row);
					foreach (Action<CellFormat> change in changes)
						change(cell.FormatInfo);
					CellBorders borders = cell.FormatInfo.Borders;
					if (column == range.TopLeft.Column && left)
						ApplyBorder(borders.Left, LeftBorder);
					if (column == range.BottomRight.Column && right)
						ApplyBorder(borders.Right, RightBorder);
					if (row == range.TopLeft.Row && top)
						ApplyBorder(borders.Top, TopBorder);
					if (row == range.BottomRight.Row && bottom)
						ApplyBorder(borders.Bottom, BottomBorder);
				}
			control.InnerControl.RaiseUpdateUI();
		}
		// a value is applied where the dialog set it, so each cell keeps the rest
		bool IsSet(string propertyName) {
			return setProperties.Contains(propertyName);
		}
		bool IsBorderChanged(string side, bool value) {
			return IsSet(side) || value && (IsSet("LineStyle") || IsSet("LineColor"));
		}
		// a value cleared in its editor after a pick applies as the default one (0, no underline, automatic)
		void ApplyAlignment(List<Action<CellFormat>> changes) {
			if (IsSet("HorizontalAlignmentIndex"))
				changes.Add(x => x.Alignment.Horizontal = (XlHorizontalAlignment)HorizontalAlignmentIndex);
			if (IsSet("VerticalAlignmentIndex"))
				changes.Add(x => x.Alignment.Vertical = (XlVerticalAlignment)VerticalAlignmentIndex);
			if (IsSet("Indent"))
				changes.Add(x => x.Alignment.Indent = Indent.GetValueOrDefault());
			if (IsSet("TextDirectionIndex"))
				changes.Add(x => x.Alignment.ReadingOrder = TextDirectionIndex);
			if (IsSet("TextRotation"))
				changes.Add(x => x.Alignment.TextRotation = TextRotation.GetValueOrDefault());
		}
		void ApplyFont(List<Action<CellFormat>> changes) {
			if (IsSet("Underline"))
				changes.Add(x => x.Font.Underline = Underline.GetValueOrDefault());
			if (IsSet("StrikeThrough"))
				changes.Add(x => x.Font.StrikeThrough = StrikeThrough.Value);
			if (IsSet("FontColor"))
				changes.Add(x => x.Font.Color = FontColor.GetValueOrDefault());
			if (IsSet("Superscript"))
				changes.Add(x => x.Font.Superscript = Superscript.Value);
			if (IsSet("Subscript"))
				changes.Add(x => x.Font.Subscript = Subscript.Value);
		}
		void ApplyFill(CellFill fill) {
			fill.GradientFill = GradientFill;
			bool solid = PatternStyle == XlPatternType.None && !BackgroundColor.IsEmpty;
			fill.PatternType = GradientFill != null ? XlPatternType.None : solid ? XlPatternType.Solid : PatternStyle;
			fill.ForeColor = solid ? BackgroundColor : PatternColor;
			fill.BackColor = solid ? Color.Empty : BackgroundColor;
		}
		void ApplyBorder(BorderLine line, bool value) {
			line.LineStyle = value ? LineStyle : XlBorderLineStyle.None;
			line.Color = value ? LineColor : Color.Empty;
		}
	}
	// The Number page: a category with its decimal places or its type makes the format code; a code that no
	// category makes shows in Custom, where any code can be typed; none selects no category.
	public class NumberFormatViewModel : FormViewModelBase {
		static readonly string[] categories = { "General", "Number", "Currency", "Percentage", "Scientific", "Date", "Time", "Custom" };
		static readonly string[] formatCodes = { "General", "0{0}", "$#,##0{0}", "0{0}%", "0{0}E+00" };
		// the types of the categories after those above, but Custom
		static readonly string[][] types = {
			new[] { "m/d/yyyy", "d-mmm-yy", "d-mmm", "mmm-yy", "mmmm d, yyyy" }, new[] { "h:mm", "h:mm AM/PM", "h:mm:ss", "h:mm:ss AM/PM" }
		};
		static readonly int customIndex = categories.Length - 1;
		string numberFormat;
		int numberFormatIndex = -1;
		int decimalPlaces = 2;
		int typeIndex;
		public List<string> Categories { get { return new List<string>(categories); } }
		public string NumberFormat {
			get { return numberFormat; }
			set {
				numberFormat = value;
				// a code typed in Custom stays there
				if (value == null || numberFormatIndex != customIndex) {
					numberFormatIndex = value == null ? -1 : customIndex;
					for (int index = 0; index < formatCodes.Length && numberFormatIndex == customIndex; index++)
						for (int places = 0; places <= 30 && numberFormatIndex == customIndex; places++)
							if (GetFormatCode(index, places) == value)
								SetFormat(index, places, 0);
					for (int index = 0; index < types.Length && numberFormatIndex == customIndex; index++)
						if (Array.IndexOf(types[index], value) >= 0)
							SetFormat(formatCodes.Length + index, decimalPlaces, Array.IndexOf(types[index], value));
				}
				OnFormatChanged();
			}
		}
		public int NumberFormatIndex { get { return numberFormatIndex; } set { SetFormat(value, decimalPlaces, 0); } }
		public int DecimalPlaces { get { return decimalPlaces; } set { SetFormat(numberFormatIndex, value, typeIndex); } }
		public List<string> Types { get { return new List<string>(HasTypes ? types[numberFormatIndex - formatCodes.Length] : new string[0]); } }
		public int TypeIndex {
			get { return typeIndex; }
			set {
				if (value >= 0 && value < Types.Count)
					SetFormat(numberFormatIndex, decimalPlaces, value);
			}
		}
		public bool HasDecimalPlaces { get { return numberFormatIndex > 0 && numberFormatIndex < formatCodes.Length; } }
		public bool HasTypes { get { return numberFormatIndex >= formatCodes.Length && numberFormatIndex < customIndex; } }
		public bool IsCustom { get { return numberFormatIndex == customIndex; } }
		void SetFormat(int index, int places, int type) {
			numberFormatIndex = index;
			decimalPlaces = places;
			typeIndex = type;
			if (index >= 0 && index < formatCodes.Length)
				numberFormat = GetFormatCode(index, places);
			else if (HasTypes)
				numberFormat = Types[type];
			OnFormatChanged();
		}
		void OnFormatChanged() {
			foreach (string name in new[] { "NumberFormat", "NumberFormatIndex", "DecimalPlaces", "Types", "TypeIndex", "HasDecimalPlaces", "HasTypes", "IsCustom" })
				OnPropertyChanged(name);
		}
		static string GetFormatCode(int index, int places) {
			return string.Format(formatCodes[index], places > 0 ? "." + new string('0', places) : string.Empty);
		}
	}
	public class ConditionalFormattingFormatCellsViewModel : FormatCellsViewModel {
		readonly MergedDifferentialFormat format;
		bool bold, italic;
		public ConditionalFormattingFormatCellsViewModel(ISpreadsheetControl control, MergedDifferentialFormat format)
			: base(control) {
			this.format = format;
			NumberFormatViewModel.NumberFormat = format.NumberFormatCode;
			Underline = format.Font.Underline ?? XlUnderlineType.None;
			StrikeThrough = format.Font.StrikeThrough ?? false;
			bold = format.Font.Bold ?? false;
			italic = format.Font.Italic ?? false;
			FontColor = format.Font.Color ?? Color.Empty;
			MergedBorderInfo border = format.Border;
			LeftBorder = ReadBorder(border.LeftLineStyle, border.LeftColor);
			RightBorder = ReadBorder(border.RightLineStyle, border.RightColor);
			TopBorder = ReadBorder(border.TopLineStyle, border.TopColor);
			BottomBorder = ReadBorder(border.BottomLineStyle, border.BottomColor);
			if (format.Fill.FillType == ModelFillType.Gradient)
				GradientFill = format.Fill.GradientFill;
			else if (format.Fill.FillType == ModelFillType.Pattern) {
				PatternStyle = format.Fill.PatternFill.PatternType ?? XlPatternType.None;
				PatternColor = format.Fill.PatternFill.ForeColor ?? Color.Empty;
				BackgroundColor = format.Fill.PatternFill.BackColor ?? Color.Empty;
			}
		}
		public bool Bold { get { return bold; } set { SetProperty(ref bold, value, "Bold"); } }
		public bool Italic { get { return italic; } set { SetProperty(ref italic, value, "Italic"); } }
		bool ReadBorder(XlBorderLineStyle? style, Color? color) {
			if (!style.HasValue || style.Value == XlBorderLineStyle.None)
				return false;
			LineStyle = style.Value;
			LineColor = color ?? Color.Empty;
			return true;
		}
		public void Clear() {
			NumberFormatViewModel.NumberFormat = null;
			Underline = XlUnderlineType.None;
			StrikeThrough = false;
			Bold = false;
			Italic = false;
			FontColor = Color.Empty;
			SetNoBorders();
			PatternStyle = XlPatternType.None;
			PatternColor = Color.Empty;
			BackgroundColor = Color.Empty;
			GradientFill = null;
		}
		public override void ApplyChanges() {
			ApplyTo(format);
		}
		internal void ApplyTo(MergedDifferentialFormat format) {
			format.NumberFormatCode = NumberFormatViewModel.NumberFormat;
			format.Font.Underline = Underline != XlUnderlineType.None ? Underline : (XlUnderlineType?)null;
			format.Font.StrikeThrough = StrikeThrough == true ? true : (bool?)null;
			format.Font.Bold = Bold ? true : (bool?)null;
			format.Font.Italic = Italic ? true : (bool?)null;
			format.Font.Color = FontColor == Color.Empty ? null : FontColor;
			MergedBorderInfo border = format.Border;
			border.LeftLineStyle = GetLineStyle(LeftBorder);
			border.LeftColor = GetLineColor(LeftBorder);
			border.RightLineStyle = GetLineStyle(RightBorder);
			border.RightColor = GetLineColor(RightBorder);
			border.TopLineStyle = GetLineStyle(TopBorder);
			border.TopColor = GetLineColor(TopBorder);
			border.BottomLineStyle = GetLineStyle(BottomBorder);
			border.BottomColor = GetLineColor(BottomBorder);
			ApplyFill(format.Fill);
		}
		XlBorderLineStyle? GetLineStyle(bool value) {
			return value ? LineStyle : (XlBorderLineStyle?)null;
		}
		Color? GetLineColor(bool value) {
			return value ? LineColor : (Color?)null;
		}
		void ApplyFill(MergedFillInfo fill) {
			if (GradientFill != null) {
				fill.FillType = ModelFillType.Gradient;
				MergedGradientFill gradient = fill.GradientFill;
				gradient.GradientType = GradientFill.GradientType;
				gradient.Degree = GradientFill.Degree;
				gradient.Convergence = GradientFill.Convergence;
				gradient.FirstStopColor = GradientFill.FirstStopColor;
				gradient.SecondStopColor = GradientFill.SecondStopColor;
				gradient.IsSingleColorBothEnds = GradientFill.IsSingleColorBothEnds;
				return;
			}
			bool hasFill = PatternStyle != XlPatternType.None || !BackgroundColor.IsEmpty;
			fill.FillType = hasFill ? ModelFillType.Pattern : (ModelFillType?)null;
			fill.PatternFill.PatternType = hasFill ? (PatternStyle == XlPatternType.None ? XlPatternType.Solid : PatternStyle) : (XlPatternType?)null;
			fill.PatternFill.ForeColor = hasFill ? PatternColor : (Color?)null;
			fill.PatternFill.BackColor = hasFill ? BackgroundColor : (Color?)null;
		}
	}
	public class FillEffectsFormatCellsViewModel : FormViewModelBase {
		// the shading styles: horizontal, vertical, diagonal up, diagonal down (by their angle), from corner, from center
		static readonly double[] shadingDegrees = { 90, 0, 45, 135 };
		static readonly IConvergenceInfo[] cornerConvergences = {
			new ConvergenceInfo(0, 0, 0, 0), new ConvergenceInfo(1, 1, 0, 0), new ConvergenceInfo(0, 0, 1, 1), new ConvergenceInfo(1, 1, 1, 1)
		};
		readonly FormatCellsViewModel owner;
		int gradientIndex;
		Color firstColor = Color.White;
		Color secondColor = Color.FromArgb(68, 114, 196);
		public FillEffectsFormatCellsViewModel(FormatCellsViewModel owner) {
			this.owner = owner;
			MergedGradientFill fill = owner.GradientFill ?? new MergedGradientFill() { Degree = shadingDegrees[0] };
			firstColor = fill.FirstStopColor ?? firstColor;
			secondColor = fill.SecondStopColor ?? secondColor;
			Convergence = fill.Convergence;
			GradientType = fill.GradientType;
			Degree = fill.Degree;
			IsSingleColorBothEnds = fill.IsSingleColorBothEnds;
		}
		public List<string> ShadingStyles { get { return new List<string>() { "Horizontal", "Vertical", "Diagonal up", "Diagonal down", "From corner", "From center" }; } }
		public int GradientIndex { get { return gradientIndex; } set { SetProperty(ref gradientIndex, value, "GradientIndex"); } }
		public Color FirstColor { get { return firstColor; } set { SetProperty(ref firstColor, value, "FirstColor"); } }
		public Color SecondColor { get { return secondColor; } set { SetProperty(ref secondColor, value, "SecondColor"); } }
		public IConvergenceInfo Convergence { get; set; }
		public ModelGradientFillType? GradientType { get; set; }
		public double? Degree { get; set; }
		public bool IsSingleColorBothEnds { get; set; }
		public GradientVariantInfo FirstGradientVariant { get { return GetGradientVariant(0); } }
		public GradientVariantInfo SecondGradientVariant { get { return GetGradientVariant(1); } }
		public GradientVariantInfo ThirdGradientVariant { get { return GetGradientVariant(2); } }
		public GradientVariantInfo FourthGradientVariant { get { return GetGradientVariant(3); } }
		GradientVariantInfo GetGradientVariant(int variant) {
			if (gradientIndex < shadingDegrees.Length)
				return new GradientVariantInfo(cornerConvergences[0], ModelGradientFillType.Linear, shadingDegrees[gradientIndex] + (variant % 2) * 180, variant >= 2);
			IConvergenceInfo center = new ConvergenceInfo(0.5f, 0.5f, 0.5f, 0.5f);
			return new GradientVariantInfo(gradientIndex == shadingDegrees.Length ? cornerConvergences[variant] : center, ModelGradientFillType.Path, 0, false);
		}
		public void ApplyChanges() {
			owner.GradientFill = new MergedGradientFill() {
				GradientType = GradientType ?? ModelGradientFillType.Linear, Degree = Degree ?? 0, Convergence = Convergence,
				FirstStopColor = FirstColor, SecondStopColor = SecondColor, IsSingleColorBothEnds = IsSingleColorBothEnds
			};
		}
	}
}
