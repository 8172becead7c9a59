/*
 * The dialogs of sheets, rows and columns, names and functions, the document and its protection, page
 * setup and hyperlinks. Each Show…Form method puts its view, made with the view model, in its host dialog
 * and shows it; when the dialog is accepted, the view model checks its values (an invalid value keeps the
 * dialog open) and applies them, and the method tells whether that happened.
 */
using System.Windows;
using System.Windows.Threading;
using DevExpress.Garsator.Spreadsheet.Forms;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		/// <summary>
		/// Puts the view in a new CustomDXDialog with the given title and passes it to the overload
		/// below, so the form is checked and applied the same way as one with its own dialog.
		/// </summary>
		bool ShowForm(FrameworkElement view, string title, FormViewModel viewModel) {
			return ShowForm(new CustomDXDialog(title), view, viewModel);
		}
		/// <summary>
		/// Hooks Closing before the dialog is shown. An OK whose values fail Validate is cancelled
		/// there, so the dialog can only end with OK once the view model is valid. For a non-modal
		/// dialog the refused result is also set back to null.
		/// </summary>
		bool ShowForm(CustomDXDialog dialog, FrameworkElement view, FormViewModel viewModel) {
			dialog.Closing += (sender, e) => {
				if (dialog.DialogResult == true && !viewModel.Validate()) {
					e.Cancel = true;
					if (!dialog.IsModal)
						dialog.DialogResult = null;
				}
			};
			// A dialog whose IsModal is false must be a ModelessDXDialog, or the cast throws.
			// Either branch returns true only when the dialog closed with OK, so Cancel, or
			// closing any other way, applies nothing and returns false.
			if (!(dialog.IsModal ? ShowModalForm(dialog, view) : ShowAwaitedModelessForm((ModelessDXDialog)dialog, view)))
				return false;
			// Runs after the dialog has closed. By then Closing has already let the OK through
			// only with valid values.
			viewModel.ApplyChanges();
			return true;
		}
		// A dialog with reference editors is modeless, so that while their collapse button has collapsed it the
		// user picks cells in the sheet, yet it is awaited as a modal one is.
		bool ShowAwaitedModelessForm(ModelessDXDialog dialog, FrameworkElement view) {
			// PushFrame runs a nested message loop, so the sheet and the dialog keep getting input
			// while this call stays blocked. The Closed handler clears Continue, which ends the
			// loop, and only then is DialogResult read.
			DispatcherFrame frame = new DispatcherFrame();
			ShowModelessForm(dialog, view, (sender, e) => frame.Continue = false);
			Dispatcher.PushFrame(frame);
			return dialog.DialogResult == true;
		}
		#region Sheets, rows and columns, view
		public bool ShowColumnWidthForm(ColumnWidthViewModel viewModel) {
			return ShowForm(new ColumnWidthControl(viewModel), "Column Width", viewModel);
		}
		public bool ShowRowHeightForm(RowHeightViewModel viewModel) {
			return ShowForm(new RowHeightControl(viewModel), "Row Height", viewModel);
		}
		public bool ShowDefaultColumnWidthForm(DefaultColumnWidthViewModel viewModel) {
			return ShowForm(new DefaultColumnWidthControl(viewModel), "Standard Width", viewModel);
		}
		public bool ShowRenameSheetForm(RenameSheetViewModel viewModel) {
			return ShowForm(new RenameSheetControl(viewModel), "Rename Sheet", viewModel);
		}
		public bool ShowInsertSheetForm(InsertSheetViewModel viewModel) {
			return ShowForm(new InsertSheetControl(viewModel), "Insert Sheet", viewModel);
		}
		public bool ShowMoveOrCopySheetForm(MoveOrCopySheetViewModel viewModel) {
			return ShowForm(new MoveOrCopySheetControl(viewModel), "Move or Copy", viewModel);
		}
		public bool ShowUnhideSheetForm(UnhideSheetViewModel viewModel) {
			return ShowForm(new UnhideSheetControl(viewModel), "Unhide", viewModel);
		}
		public bool ShowSheetActivationForm(SheetActivationViewModel viewModel) {
			return ShowForm(new SheetActivationControl(viewModel), "Activate", viewModel);
		}
		public bool ShowViewZoomForm(ViewZoomViewModel viewModel) {
			return ShowForm(new ViewZoomControl(viewModel), "Zoom", viewModel);
		}
		public bool ShowGroupForm(GroupViewModel viewModel) {
			// One view serves both commands. The view model's Ungroup flag picks the title,
			// "Ungroup" when it is true and "Group" otherwise.
			return ShowForm(new GroupUngroupControl(viewModel), viewModel.Ungroup ? "Ungroup" : "Group", viewModel);
		}
		public bool ShowOutlineSettingsForm(OutlineSettingsViewModel viewModel) {
			return ShowForm(new OutlineSettingsControl(viewModel), "Settings", viewModel);
		}
		public bool ShowOutlineSubtotalForm(OutlineSubtotalViewModel viewModel) {
			// Passes its own dialog type, which is built with the view model, instead of letting
			// ShowForm make a plain CustomDXDialog.
			return ShowForm(new OutlineSubtotalDXDialog("Subtotal", viewModel), new OutlineSubtotalControl(viewModel), viewModel);
		}
		/// <summary>
		/// Three results and no view model: null when the warning is not closed with OK, otherwise
		/// the view's ExpandSelection choice.
		/// </summary>
		public bool? ShowSortWarningForm() {
			SortWarningControl view = new SortWarningControl();
			if (!ShowModalForm(new SortWarningDXDialog("Sort Warning"), view))
				return null;
			return view.ExpandSelection;
		}
		public bool ShowPasteSpecialForm(PasteSpecialViewModel viewModel) {
			return ShowForm(new PasteSpecialFormControl(viewModel), "Paste Special", viewModel);
		}
		public bool ShowPasteSpecialLocalForm(PasteSpecialLocalViewModel viewModel) {
			return ShowForm(new PasteSpecialLocalControl(viewModel), "Paste Special", viewModel);
		}
		public bool ShowInsertTableForm(InsertTableViewModel viewModel) {
			// The dialog is given explicitly, so its IsModal value decides whether ShowForm shows
			// it modally or awaits it as a modeless one.
			return ShowForm(new ModelessDXDialog("Create Table"), new InsertTableControl(viewModel), viewModel);
		}
		#endregion
		#region Names and functions
		public bool ShowDefineNameForm(DefineNameViewModel viewModel) {
			return ShowForm(new ModelessDXDialog("New Name"), new DefineNameControl(viewModel), viewModel);
		}
		public void ShowNameManagerForm(NameManagerViewModel viewModel) {
			// Passes no close handler and no view model call. The method returns as soon as the
			// dialog is shown, and nothing is applied here when it closes.
			ShowModelessForm(new NameManagerDXDialog("Name Manager"), new NameManagerControl(viewModel), null);
		}
		public bool ShowCreateDefinedNamesFromSelectionForm(CreateDefinedNamesFromSelectionViewModel viewModel) {
			return ShowForm(new CreateDefinedNamesFromSelectionControl(viewModel), "Create Names from Selection", viewModel);
		}
		/// <summary>
		/// Same path as the other forms: the command learns whether the conflict dialog was
		/// accepted with a valid name.
		/// </summary>
		public bool ShowNameForDefinedNameRequestForm(NameForDefinedNameRequestViewModel viewModel) {
			return ShowForm(new NameForDefinedNameRequestControl(viewModel), "Name Conflict", viewModel);
		}
		public bool ShowDataValidationForm(DataValidationViewModel viewModel) {
			return ShowForm(new ModelessDXDialog("Data Validation"), new DataValidationControl(viewModel), viewModel);
		}
		public bool ShowInsertFunctionForm(InsertFunctionViewModel viewModel) {
			return ShowForm(new InsertFunctionControl(viewModel), "Insert Function", viewModel);
		}
		// Modeless, so that the formula bar, whose OK, Cancel, Enter and Escape close it, stays usable. Its
		// result is read while it closes: a modeless dialog closed by other than its own buttons then resets it.
		public void ShowFunctionArgumentsForm(FunctionArgumentsViewModel viewModel) {
			// Returns as soon as the dialog is shown. ApplyChanges runs later, from the Closed
			// handler.
			ModelessDXDialog dialog = new ModelessDXDialog("Function Arguments");
			// Starts false and is overwritten by every Closing, so only the last close attempt
			// counts. A dialog never closed with OK applies nothing.
			bool accepted = false;
			dialog.Closing += (sender, e) => accepted = dialog.DialogResult == true;
			ShowModelessForm(dialog, new FunctionArgumentsControl(viewModel), (sender, e) => {
				if (accepted)
					viewModel.ApplyChanges();
			});
		}
		#endregion
		#region Document and protection
		public bool ShowDocumentPropertiesForm(DocumentPropertiesViewModel viewModel) {
			return ShowForm(new DocumentPropertiesControl(viewModel), "Properties", viewModel);
		}
		public bool ShowEncryptDocumentForm(EncryptDocumentViewModel viewModel) {
			return ShowForm(new EncryptDocumentControl(viewModel), "Encrypt Document", viewModel);
		}
		public bool ShowConfirmPasswordForm(ConfirmPasswordViewModel viewModel) {
			return ShowForm(new ConfirmPasswordControl(viewModel), "Confirm Password", viewModel);
		}
		public bool ShowPasswordRequestForm(PasswordRequestViewModel viewModel) {
			return ShowForm(new PasswordRequestControl(viewModel), "Password", viewModel);
		}
		public bool ShowProtectSheetForm(ProtectSheetViewModel viewModel) {
			return ShowForm(new ProtectSheetControl(viewModel), "Protect Sheet", viewModel);
		}
		public bool ShowProtectChartsheetForm(ProtectChartsheetViewModel viewModel) {
			// Uses the same title as the worksheet form. Only the view and view model differ for a
			// chart sheet.
			return ShowForm(new ProtectChartsheetControl(viewModel), "Protect Sheet", viewModel);
		}
		public bool ShowProtectWorkbookForm(ProtectWorkbookViewModel viewModel) {
			return ShowForm(new ProtectWorkbookControl(viewModel), "Protect Workbook", viewModel);
		}
		public bool ShowUnprotectSheetForm(UnprotectSheetViewModel viewModel) {
			return ShowForm(new UnprotectSheetControl(viewModel), "Unprotect Sheet", viewModel);
		}
		public bool ShowUnprotectWorkbookForm(UnprotectWorkbookViewModel viewModel) {
			return ShowForm(new UnprotectWorkbookControl(viewModel), "Unprotect Workbook", viewModel);
		}
		public bool ShowUnprotectRangeForm(UnprotectRangeViewModel viewModel) {
			return ShowForm(new UnprotectRangeControl(viewModel), "Unlock Range", viewModel);
		}
		public bool ShowProtectedRangeForm(ProtectedRangeViewModel viewModel) {
			// Its own dialog type goes to ShowForm, so the OK check and ApplyChanges still follow
			// the shared path.
			return ShowForm(new ProtectedRangeManagerDXDialog("Protected Range"), new ProtectRangeControl(viewModel), viewModel);
		}
		#endregion
		#region Page setup and hyperlinks
		public bool ShowPageSetupForm(PageSetupViewModel viewModel) {
			// Same explicit-dialog path as Create Table, so the call still returns a bool about
			// the outcome.
			return ShowForm(new ModelessDXDialog("Page Setup"), new PageSetupControl(viewModel), viewModel);
		}
		public bool ShowHeaderFooterForm(HeaderFooterViewModel viewModel) {
			return ShowForm(new HeaderFooterControl(viewModel), "Header/Footer", viewModel);
		}
		/// <summary>
		/// Has no view model and no check. It reports only whether the warning was closed with OK,
		/// and isHeader goes to the view.
		/// </summary>
		internal bool ShowInsertHFPictureWarningForm(bool isHeader) {
			return ShowModalForm(new InsertHFPictureWarningDXDialog("Insert Picture"), new InsertHFPictureWarningControl(isHeader));
		}
		public bool ShowHyperlinkForm(HyperlinkViewModel viewModel) {
			return ShowForm(new InsertHyperlinkControl(viewModel), "Insert Hyperlink", viewModel);
		}
		#endregion
	}
}
