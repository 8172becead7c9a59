/*
 * Base for views whose reference editors pick ranges on a spreadsheet. On load it hooks every
 * ReferenceEdit in its visual tree and finds the Root and PART_Visual grids and the enclosing
 * dialog. Activating an editor toggles the document's reference highlight; collapsing one moves it
 * into Root alone, hiding the other content and the dialog footer until it expands. Visibility
 * drives the document's reference-edit mode, and closing the window unhooks and disposes the
 * editors and clears the highlight.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Spreadsheet.Forms;
using DevExpress.Utils;
using DevExpress.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia;
using DevExpress.SyvoRia.Model;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class ReferenceEditBaseControl : UserControl {
		readonly IReferenceEditViewModel viewModel;
		Panel root;
		Panel visualContainer;
		/// <summary>
		/// Panel the collapsed editor came from; non-null only between a collapse and its matching
		/// expand.
		/// </summary>
		Panel parentContainer;
		Internal.CustomDXDialog dialog;
		/// <summary>
		/// Values saved by ModifyParameters and put back by RestoreParameters.
		/// </summary>
		Thickness editMargins;
		double editMinWidth;
		double minHeight;
		double height;
		public ReferenceEditBaseControl(IReferenceEditViewModel viewModel) {
			Guard.ArgumentNotNull(viewModel, "viewModel");
			this.viewModel = viewModel;
			// Handlers are attached here so Loaded is caught the first time the control loads.
			SubscribeEvents();
		}
		protected IReferenceEditViewModel ViewModel { get { return viewModel; } }
		protected ISpreadsheetControl SpreadsheetControl { get { return ViewModel.Control; } }
		protected DevExpress.SyvoRia.Model.DocumentModel DocumentModel { get { return SpreadsheetControl.InnerControl.DocumentModel; } }
		protected virtual bool AllowSubscribeEventsOnLoaded { get { return true; } }
		protected virtual bool AllowUnsubscribeEventsOnClosed { get { return true; } }
		bool ShowReferenceSelection { get { return DocumentModel.ShowReferenceSelection; } set { DocumentModel.ShowReferenceSelection = value; } }
		void SubscribeEvents() {
			Loaded += OnLoaded;
			IsVisibleChanged += OnVisibleChanged;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			// Derived classes returning false skip hooking editors here.
			if(AllowSubscribeEventsOnLoaded)
				SubscribeReferenceEditEvents();
			// The "as Grid" casts leave these null if the named element is missing or not a Grid,
			// which makes the collapse handler return early.
			root = LayoutHelper.FindElementByName(this, "Root") as Grid;
			visualContainer = LayoutHelper.FindElementByName(this, "PART_Visual") as Grid;
			dialog = LayoutHelper.FindParentObject<Internal.CustomDXDialog>(this);
			Window window = Window.GetWindow(this);
			if(window != null) {
				window.Closed += (s, a) => OnWindowClosed();
			}
		}
		void SubscribeReferenceEditEvents() {
			ForEachReferenceEdit((edit) => SubscribeReferenceEdit(edit));
		}
		protected void UnsubscribeAndDisposeReferenceEditEvents() {
			Action<ReferenceEdit> action = (edit) => {
				UnsubscribeReferenceEdit(edit);
				edit.Dispose();
			};
			ForEachReferenceEdit(action);
		}
		protected void ForEachReferenceEdit(System.Action<ReferenceEdit> action) {
			// Walks the whole visual tree below this control, so editors nested at any depth are
			// visited, provided the tree is already built.
			VisualTreeEnumerator en = new VisualTreeEnumerator(this);
			while(en.MoveNext()) {
				ReferenceEdit edit = en.Current as ReferenceEdit;
				if(edit != null)
					action(edit);
			}
		}
		protected void SubscribeReferenceEdit(ReferenceEdit referenceEdit) {
			referenceEdit.ActivatedChanged += OnReferenceEditActivatedChanged;
			referenceEdit.CollapsedChanged += OnReferenceEditCollapsedChanged;
		}
		protected void UnsubscribeReferenceEdit(ReferenceEdit referenceEdit) {
			referenceEdit.ActivatedChanged -= OnReferenceEditActivatedChanged;
			referenceEdit.CollapsedChanged -= OnReferenceEditCollapsedChanged;
		}
		protected virtual void OnWindowClosed() {
			if(AllowUnsubscribeEventsOnClosed)
				UnsubscribeAndDisposeReferenceEditEvents();
			// Cleared even when editors stay subscribed, so no highlight remains after the window
			// closes.
			ShowReferenceSelection = false;
		}
		void OnReferenceEditActivatedChanged(object sender, EventArgs e) {
			ReferenceEdit edit = sender as ReferenceEdit;
			// The highlight follows whichever editor last reported a change.
			ShowReferenceSelection = edit.Activated;
			RedrawSpreadsheetControl();
		}
		void RedrawSpreadsheetControl() {
			if(SpreadsheetControl.InnerControl.Owner != null)
				SpreadsheetControl.InnerControl.Owner.Redraw();
		}
		void OnReferenceEditCollapsedChanged(object sender, CollapsedChangedEventArgs e) {
			ReferenceEdit edit = sender as ReferenceEdit;
			if(edit == null || root == null || visualContainer == null || dialog == null)
				return;
			if(e.IsCollapsed) {
				// Remembered so expanding returns the editor to the same panel.
				parentContainer = edit.Parent as Panel;
				if(parentContainer == null) return;
				// A WPF element can have only one parent, so it must leave its panel before
				// joining Root.
				parentContainer.Children.Remove(edit);
				ModifyParameters(edit);
				root.Children.Add(edit);
				visualContainer.Visibility = Visibility.Collapsed;
				dialog.SetFooterVisibility(Visibility.Collapsed);
			}
			else {
				// An expand with no recorded collapse is ignored.
				if(parentContainer == null) return;
				root.Children.Remove(edit);
				RestoreParameters(edit);
				parentContainer.Children.Add(edit);
				visualContainer.Visibility = Visibility.Visible;
				dialog.SetFooterVisibility(Visibility.Visible);
				// Reset so a repeated expand does nothing.
				parentContainer = null;
			}
		}
		/// <summary>
		/// Saves, then replaces, four sizes so the control can shrink to the lone editor: zero
		/// margin, editor MinWidth set to this control's current width (for example 400 when
		/// ActualWidth is 400), MinHeight 0 and Height NaN, meaning automatic.
		/// </summary>
		void ModifyParameters(ReferenceEdit edit) {
			editMargins = edit.Margin;
			edit.Margin = new Thickness(0);
			editMinWidth = edit.MinWidth;
			edit.MinWidth = ActualWidth;
			minHeight = MinHeight;
			MinHeight = 0;
			height = Height;
			Height = Double.NaN;
		}
		/// <summary>
		/// Runs only on expand after a collapse, so the values come from the matching
		/// ModifyParameters call.
		/// </summary>
		void RestoreParameters(ReferenceEdit edit) {
			edit.Margin = editMargins;
			edit.MinWidth = editMinWidth;
			MinHeight = minHeight;
			Height = height;
		}
		void OnVisibleChanged(object sender, DependencyPropertyChangedEventArgs e) {
			// NewValue is the new IsVisible flag: reference-edit mode is on while visible, off
			// when hidden, then the UI is refreshed.
			DocumentModel.ReferenceEditMode = (bool)e.NewValue;
			SpreadsheetControl.InnerControl.OnUpdateUI();
		}
		/// <summary>
		/// Shorthand for the full overload with cell selection mode.
		/// </summary>
		protected void SetUpReferenceEditor(ReferenceEdit edit, PositionType posType, string prefix, bool includeSheetName, bool suppressActiveSheetChanging) {
			SetUpReferenceEditor(edit, posType, prefix, includeSheetName, suppressActiveSheetChanging, ReferenceEditSelectionMode.Cell);
		}
		protected void SetUpReferenceEditor(ReferenceEdit edit, PositionType posType, string prefix, bool includeSheetName, bool suppressActiveSheetChanging, ReferenceEditSelectionMode selectionMode) {
			edit.PositionType = posType;
			edit.EditValuePrefix = prefix;
			edit.IncludeSheetName = includeSheetName;
			edit.SuppressActiveSheetChanging = suppressActiveSheetChanging;
			// Selection mode is set on the editor's controller, not the editor itself.
			edit.Controller.SelectionMode = selectionMode;
		}
	}
}
