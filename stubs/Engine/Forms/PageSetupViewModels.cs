/* Stand-in for the engine's view models of the page setup, header/footer and hyperlink dialogs: each holds
   what its view shows and applies it to the active sheet's print setup or hyperlinks. */
using System.Collections.Generic;
using System.Drawing.Printing;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Forms {
	public enum PageSetupFormInitialTabPage {
		Page,
		Margins,
		HeaderFooter,
		Sheet
	}
	public class PageSetupViewModel : FormViewModel, IReferenceEditViewModel {
		// The built-in headers and footers offered in the lists, each in the center section.
		static readonly string[] presets = { string.Empty, "Page &P", "Page &P of &N", "&A", "&A, Page &P", "&D" };
		// The paper sizes offered, on the Page page and in the ribbon's size list.
		public static readonly PaperKind[] PaperKinds = { PaperKind.Letter, PaperKind.Tabloid, PaperKind.Legal, PaperKind.Statement, PaperKind.Executive, PaperKind.A3, PaperKind.A4, PaperKind.A5, PaperKind.B4, PaperKind.B5, PaperKind.Number10Envelope, PaperKind.DLEnvelope };
		PageOrientation orientation;
		PaperKind paperKind;
		double topMargin;
		double bottomMargin;
		double leftMargin;
		double rightMargin;
		double headerMargin;
		double footerMargin;
		HeaderFooterText header;
		HeaderFooterText footer;
		string printArea;
		string printTitleRows;
		string printTitleColumns;
		public PageSetupViewModel(ISpreadsheetControl control, PageSetupFormInitialTabPage initialTabPage)
			: base(control) {
			PrintSetup setup = ActiveSheet.PrintSetup;
			orientation = setup.Orientation;
			paperKind = setup.PaperKind;
			topMargin = setup.TopMargin;
			bottomMargin = setup.BottomMargin;
			leftMargin = setup.LeftMargin;
			rightMargin = setup.RightMargin;
			headerMargin = setup.HeaderMargin;
			footerMargin = setup.FooterMargin;
			header = new HeaderFooterText(ActiveSheet);
			header.CopyFrom(setup.Header);
			footer = new HeaderFooterText(ActiveSheet);
			footer.CopyFrom(setup.Footer);
			printArea = setup.PrintArea;
			printTitleRows = setup.PrintTitleRows;
			printTitleColumns = setup.PrintTitleColumns;
			InitialTabPage = initialTabPage;
		}
		public PageSetupFormInitialTabPage InitialTabPage { get; private set; }
		#region Page
		public bool Portrait {
			get { return orientation == PageOrientation.Portrait; }
			set {
				SetProperty(ref orientation, value ? PageOrientation.Portrait : PageOrientation.Landscape, "Portrait");
				OnPropertyChanged("Landscape");
			}
		}
		public bool Landscape { get { return !Portrait; } set { Portrait = !value; } }
		public PaperKind PaperKind { get { return paperKind; } set { SetProperty(ref paperKind, value, "PaperKind"); } }
		#endregion
		#region Margins
		public double TopMargin { get { return topMargin; } set { SetProperty(ref topMargin, value, "TopMargin"); } }
		public double BottomMargin { get { return bottomMargin; } set { SetProperty(ref bottomMargin, value, "BottomMargin"); } }
		public double LeftMargin { get { return leftMargin; } set { SetProperty(ref leftMargin, value, "LeftMargin"); } }
		public double RightMargin { get { return rightMargin; } set { SetProperty(ref rightMargin, value, "RightMargin"); } }
		public double HeaderMargin { get { return headerMargin; } set { SetProperty(ref headerMargin, value, "HeaderMargin"); } }
		public double FooterMargin { get { return footerMargin; } set { SetProperty(ref footerMargin, value, "FooterMargin"); } }
		#endregion
		#region Header/Footer
		public HeaderFooterText Header { get { return header; } }
		public HeaderFooterText Footer { get { return footer; } }
		public List<string> HeaderDisplayValues { get { return GetDisplayValues(header); } }
		public List<string> FooterDisplayValues { get { return GetDisplayValues(footer); } }
		public string HeaderDisplayValue {
			get { return header.ToString(); }
			set {
				HeaderFooterText preset = FindPreset(value);
				if (preset != null) {
					header = preset;
					OnPropertyChanged("Header");
					OnPropertyChanged("HeaderDisplayValue");
				}
			}
		}
		public string FooterDisplayValue {
			get { return footer.ToString(); }
			set {
				HeaderFooterText preset = FindPreset(value);
				if (preset != null) {
					footer = preset;
					OnPropertyChanged("Footer");
					OnPropertyChanged("FooterDisplayValue");
				}
			}
		}
		public void UpdateHeaderFooter(HeaderFooterViewModel headerFooter) {
			header = headerFooter.Header;
			footer = headerFooter.Footer;
			OnPropertyChanged("Header");
			OnPropertyChanged("Footer");
			OnPropertyChanged("HeaderDisplayValue");
			OnPropertyChanged("FooterDisplayValue");
		}
		// The presets, and the current text when it is not one of them.
		List<string> GetDisplayValues(HeaderFooterText current) {
			List<string> values = new List<string>();
			foreach (string preset in presets)
				values.Add(CreatePreset(preset).ToString());
			if (!values.Contains(current.ToString()))
				values.Add(current.ToString());
			return values;
		}
		HeaderFooterText FindPreset(string displayValue) {
			foreach (string preset in presets) {
				HeaderFooterText text = CreatePreset(preset);
				if (text.ToString() == displayValue)
					return text;
			}
			return null;
		}
		HeaderFooterText CreatePreset(string center) {
			HeaderFooterText text = new HeaderFooterText(ActiveSheet);
			text.Center = center;
			return text;
		}
		#endregion
		#region Sheet
		public string PrintArea { get { return printArea; } set { SetProperty(ref printArea, value, "PrintArea"); } }
		public string PrintTitleRows { get { return printTitleRows; } set { SetProperty(ref printTitleRows, value, "PrintTitleRows"); } }
		public string PrintTitleColumns { get { return printTitleColumns; } set { SetProperty(ref printTitleColumns, value, "PrintTitleColumns"); } }
		#endregion
		public override bool Validate() {
			return string.IsNullOrEmpty(printArea) || CellRangeBase.TryParse(printArea, DocumentModel.DataContext) != null || ShowError("The print area is not a valid reference.");
		}
		public override void ApplyChanges() {
			PrintSetup setup = ActiveSheet.PrintSetup;
			setup.Orientation = orientation;
			setup.PaperKind = paperKind;
			setup.SetMargins(topMargin, bottomMargin, leftMargin, rightMargin, headerMargin, footerMargin);
			setup.Header.CopyFrom(header);
			setup.Footer.CopyFrom(footer);
			setup.PrintArea = printArea;
			setup.PrintTitleRows = printTitleRows;
			setup.PrintTitleColumns = printTitleColumns;
		}
	}
	// The custom header and footer of a page setup; the page setup takes them over only when the dialog is accepted.
	public class HeaderFooterViewModel : FormViewModel {
		readonly HeaderFooterText header;
		readonly HeaderFooterText footer;
		public HeaderFooterViewModel(PageSetupViewModel pageSetup)
			: base(pageSetup.Control) {
			header = new HeaderFooterText(ActiveSheet);
			header.CopyFrom(pageSetup.Header);
			footer = new HeaderFooterText(ActiveSheet);
			footer.CopyFrom(pageSetup.Footer);
		}
		public HeaderFooterText Header { get { return header; } }
		public HeaderFooterText Footer { get { return footer; } }
		public bool IsUpdateAllowed { get; private set; }
		public override void ApplyChanges() {
			IsUpdateAllowed = true;
		}
	}
	public class HyperlinkViewModel : FormViewModel {
		readonly ModelHyperlink hyperlink;
		string textToDisplay;
		string screenTip;
		string address;
		bool isExternal = true;
		public HyperlinkViewModel(ISpreadsheetControl control)
			: base(control) {
			hyperlink = ActiveSheet.Hyperlinks.Find(x => x.Range.ContainsCell(ActiveSheet.Selection.ActiveCell));
			if (hyperlink != null) {
				textToDisplay = hyperlink.DisplayText;
				screenTip = hyperlink.TooltipText;
				address = hyperlink.TargetUri;
				isExternal = hyperlink.IsExternal;
			}
			else
				textToDisplay = GetActiveCell().Text;
		}
		public List<string> SheetNames { get { return DocumentModel.Sheets.GetSheetNames(); } }
		public List<string> DefinedNames { get { return DocumentModel.DefinedNames.ConvertAll(x => x.Name); } }
		public string TextToDisplay { get { return textToDisplay; } set { SetProperty(ref textToDisplay, value, "TextToDisplay"); } }
		public string ScreenTip { get { return screenTip; } set { SetProperty(ref screenTip, value, "ScreenTip"); } }
		// A web or file address or mailto: link when external, else a place in this workbook.
		public string Address { get { return address; } set { SetProperty(ref address, value, "Address"); } }
		public bool IsExternal { get { return isExternal; } set { SetProperty(ref isExternal, value, "IsExternal"); } }
		public override bool Validate() {
			return !string.IsNullOrEmpty(address) || ShowError("Enter the address that the hyperlink goes to.");
		}
		public override void ApplyChanges() {
			ModelHyperlink target = hyperlink ?? new ModelHyperlink() { Range = ActiveRange };
			target.TargetUri = address;
			target.IsExternal = isExternal;
			target.DisplayText = string.IsNullOrEmpty(textToDisplay) ? address : textToDisplay;
			target.TooltipText = screenTip;
			if (hyperlink == null)
				ActiveSheet.Hyperlinks.Add(target);
			ActiveSheet.GetCell(target.Range.TopLeft.Column, target.Range.TopLeft.Row).SetValueFromText(target.DisplayText);
		}
	}
}
