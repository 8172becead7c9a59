/*
 * The insert/edit hyperlink dialog: the kind of link (a file or web page, a place in this workbook or an
 * e-mail address) chooses the page that gives its address; the places of the workbook are its sheets and its
 * defined names. The address of the chosen kind goes to the view model as it is typed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class InsertHyperlinkControl : UserControl {
		/// <summary>
		/// These prefixes are matched case-insensitively when an address is parsed, but written
		/// exactly as here when an address is built.
		/// </summary>
		const string MailtoPrefix = "mailto:";
		const string SubjectPrefix = "?subject=";
		readonly HyperlinkViewModel viewModel;
		/// <summary>
		/// Set only by OnHyperlinkTypeChecked; UpdateAddress reads it to choose which editor gives
		/// the address.
		/// </summary>
		HyperlinkType hyperlinkType;
		public InsertHyperlinkControl(HyperlinkViewModel viewModel) {
			InitializeComponent();
			this.viewModel = viewModel;
			DataContext = viewModel;
			PopulatePlaces();
			// A null address is taken as empty, so the checks and Substring calls below never see
			// null.
			string address = viewModel.Address ?? string.Empty;
			if (!viewModel.IsExternal) {
				edtReference.EditValue = address;
				rbPlaceInThisDocument.IsChecked = true;
			}
			else if (address.StartsWith(MailtoPrefix, StringComparison.OrdinalIgnoreCase)) {
				int subjectStart = address.IndexOf(SubjectPrefix, StringComparison.OrdinalIgnoreCase);
				emailAddress.EmailText = subjectStart < 0 ? address.Substring(MailtoPrefix.Length) : address.Substring(MailtoPrefix.Length, subjectStart - MailtoPrefix.Length);
				emailAddress.SubjectText = subjectStart < 0 ? string.Empty : address.Substring(subjectStart + SubjectPrefix.Length);
				rbEmailAddress.IsChecked = true;
			}
			else {
				externalAddress.Text = address;
				rbExistingFileOrWebPage.IsChecked = true;
			}
			// These handlers are hooked only after the editors are filled, so setting the editors
			// above does not run UpdateAddress through them.
			externalAddress.TextEdit.EditValueChanged += (sender, e) => UpdateAddress();
			edtReference.EditValueChanged += (sender, e) => UpdateAddress();
			emailAddress.EmailTextEdit.EditValueChanged += (sender, e) => UpdateAddress();
			emailAddress.SubjectTextEdit.EditValueChanged += (sender, e) => UpdateAddress();
		}
		void PopulatePlaces() {
			Bookmark bookmark = new Bookmark("This Document");
			// Each sheet is offered as its cell A1 with the name in single quotes: a sheet named
			// Sales 2 gives 'Sales 2'!A1.
			foreach (string sheetName in viewModel.SheetNames)
				bookmark.AddCellReference("'" + sheetName + "'!A1");
			foreach (string name in viewModel.DefinedNames)
				bookmark.AddDefinedName(name);
			places.Items.Add(new TreeViewItem() { Header = "Cell Reference", ItemsSource = bookmark.CellReferences, IsExpanded = true });
			places.Items.Add(new TreeViewItem() { Header = "Defined Names", ItemsSource = bookmark.DefinedNames, IsExpanded = true });
		}
		/// <summary>
		/// Only a selected string is copied into the reference editor. Other values, such as the
		/// two group items added in PopulatePlaces, are ignored.
		/// </summary>
		void OnPlaceSelected(object sender, RoutedPropertyChangedEventArgs<object> e) {
			if (e.NewValue is string)
				edtReference.EditValue = e.NewValue;
		}
		void OnHyperlinkTypeChecked(object sender, RoutedEventArgs e) {
			// Any sender other than the place and e-mail buttons counts as the file or web page
			// button, and only the matching address page stays visible.
			hyperlinkType = sender == rbPlaceInThisDocument ? HyperlinkType.PlaceInThisDocument : sender == rbEmailAddress ? HyperlinkType.EmailAddress : HyperlinkType.ExistingFileOrWebPage;
			externalAddress.Visibility = hyperlinkType == HyperlinkType.ExistingFileOrWebPage ? Visibility.Visible : Visibility.Collapsed;
			placeInThisDocument.Visibility = hyperlinkType == HyperlinkType.PlaceInThisDocument ? Visibility.Visible : Visibility.Collapsed;
			emailAddress.Visibility = hyperlinkType == HyperlinkType.EmailAddress ? Visibility.Visible : Visibility.Collapsed;
			UpdateAddress();
		}
		void UpdateAddress() {
			// Rewritten on every change together with the address, so the two always agree with
			// the chosen kind.
			viewModel.IsExternal = hyperlinkType != HyperlinkType.PlaceInThisDocument;
			if (hyperlinkType == HyperlinkType.PlaceInThisDocument)
				viewModel.Address = Convert.ToString(edtReference.EditValue);
			else if (hyperlinkType == HyperlinkType.EmailAddress)
				viewModel.Address = emailAddress.EmailText.Length == 0 ? string.Empty : MailtoPrefix + emailAddress.EmailText + (emailAddress.SubjectText.Length > 0 ? SubjectPrefix + emailAddress.SubjectText : string.Empty);
			else
				viewModel.Address = externalAddress.Text;
		}
	}
}
