/*
 * Code-behind for a conditional formatting rules manager dialog. It lists the view model's current
 * collection, filtered to rules owned by the selected rule source, and enables Up/Down/Edit/Delete
 * from the selection. New and Edit hide the parent window and open a child form through the
 * SpreadsheetControl; when that closes, accepted changes are applied and the window is shown
 * again. Each row's ReferenceEdit is wired on Loaded and disposed on Unloaded; while one is
 * activated, the document switches to the rule source's sheet. parentWindow is set only in
 * OnLoaded, so the handlers that hide or show it depend on Loaded having run.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections;
using DevExpress.SyvoRia.Model;
using DevExpress.SyvoRia.Forms;
using DevExpress.Garsator.Core;
using DevExpress.Garsator.Core.Native;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.Office.Internal;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ConditionalFormattingRulesManagerControl : ReferenceEditBaseControl {
		readonly ConditionalFormattingRulesManagerViewModel viewModel;
		/// <summary>
		/// Replaced by each UpdateGridContent; Refresh is called after every model change so the
		/// filter and order are re-read.
		/// </summary>
		CollectionView viewSource;
		Window parentWindow;
		/// <summary>
		/// Set when a reference editor activates, and cleared when one deactivates without being
		/// collapsed.
		/// </summary>
		ReferenceEdit activeReferenceEdit;
		/// <summary>
		/// Set when an editor expands, so that the Unloaded raised next is ignored once instead of
		/// disposing the editor.
		/// </summary>
		bool skipReferenceEditorUnloadingAfterExpand;
		public ConditionalFormattingRulesManagerControl(ConditionalFormattingRulesManagerViewModel viewModel)
			: base(viewModel) {
			InitializeComponent();
			this.viewModel = viewModel;
			this.DataContext = viewModel;
			UpdateGridAndButtons();
			SubscribeEvents();
		}
		SpreadsheetControl Control { get { return (SpreadsheetControl)SpreadsheetControl; } }
		/// <summary>
		/// False; this control attaches its own handlers from the constructor through
		/// SubscribeEvents.
		/// </summary>
		protected override bool AllowSubscribeEventsOnLoaded { get { return false; } }
		void SubscribeEvents() {
			viewModel.PropertyChanged += OnPropertyChanged;
			Loaded += OnLoaded;
			edtSourceFormattingRules.TargetUpdated += OnTargetUpdated;
		}
		void OnTargetUpdated(object sender, DataTransferEventArgs e) {
			// Resizes the rule source combo to fit the widest Caption each time its binding target
			// updates.
			WidthMeasurer.ItemTextAccessor accessor = new WidthMeasurer.ItemTextAccessor(item => ((ConditionalFormattingRuleSource)item).Caption);
			WidthMeasurer.SetDesiredWidth(edtSourceFormattingRules, viewModel.RuleSourceList, accessor);
		}
		void OnPropertyChanged(object sender, PropertyChangedEventArgs e) {
			// Only a change of rule source rebuilds the grid, which also resets the selection to
			// the first row.
			if (e.PropertyName == "CurrentRuleSourceIndex") {
				UpdateGridAndButtons();
			}
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			parentWindow = LayoutHelper.FindParentObject<Window>(this);
			BindCancelButtonCaption();
			SetButtonWidths();
		}
		#region Buttons Event
		void SetButtonWidths() {
			// Runs on Loaded, once ActualWidth values exist: widths 70, 85 and 60 all become 85.
			// Up and Down are equalized separately.
			double w = Math.Max(Math.Max(btnNewRule.ActualWidth, btnEditRule.ActualWidth), btnDeleteRule.ActualWidth);
			btnNewRule.Width = w;
			btnEditRule.Width = w;
			btnDeleteRule.Width = w;
			w = Math.Max(btnUp.ActualWidth, btnDown.ActualWidth);
			btnUp.Width = w;
			btnDown.Width = w;
		  }
		void OnBtnNewRuleClick(object sender, RoutedEventArgs e) {
			parentWindow.Hide();
			ShowNewRuleForm();
		}
		void OnBtnEditRuleClick(object sender, RoutedEventArgs e) {
			parentWindow.Hide();
			ShowEditRuleForm();
		}
		void OnBtnDeleteRuleClick(object sender, RoutedEventArgs e) {
			DeleteCFRule();
			grid.Focus();
		  }
		void OnBtnUpClick(object sender, RoutedEventArgs e) {
			// Up moves the selected rule to the previous index; Down uses +1.
			int directionUp = -1;
			ExchangeCFRules(directionUp);
		}
		void OnBtnDownClick(object sender, RoutedEventArgs e) {
			int directionDown = 1;
			ExchangeCFRules(directionDown);
		}
		#endregion
		#region Grid Events
		void OnGridSelectionChanged(object sender, SelectionChangedEventArgs e) {
			UpdateUpDownButtons();
		}
		void OnGridMouseDoubleClick(object sender, MouseButtonEventArgs e) {
			if(viewModel == null)
				return;
			// Walks up from the clicked element toward the grid. A click inside a ReferenceEdit is
			// ignored, while the first ListViewItem reached opens the edit form.
			for (DependencyObject depObj = (DependencyObject)e.OriginalSource; depObj != null && depObj != grid; depObj = VisualTreeHelper.GetParent(depObj)) {
				if(depObj.GetType() == typeof(ReferenceEdit))
					return;
				if (depObj.GetType() == typeof(ListViewItem)) {
					parentWindow.Hide();
					ShowEditRuleForm();
					return;
			  }
		  }
		}
		void OnGridKeyDown(object sender, KeyEventArgs e) {
			// Null when nothing is selected, in which case keys are ignored.
			IConditionalFormattingViewInfo viewInfo = GetViewInfoFromGridView(grid.SelectedIndex);
			if(viewModel == null || viewInfo == null)
				return;
			if (e.Key == Key.Return) {
				// Return accepts and closes the host only when Parent is a ModelessDXDialog.
				ModelessDXDialog currentWindow = this.Parent as ModelessDXDialog;
				if (currentWindow != null) {
					currentWindow.DialogResult = true;
					currentWindow.Close();
					return;
				}
		  }
			else if (e.Key == Key.Delete) {
				DeleteCFRule();
				grid.Focus();
		  }
		}
		#endregion
		#region Child Form Closed Event
		void OnChildFormClosed(object sender, EventArgs e) {
			ModelessDXDialog childForm = sender as ModelessDXDialog;
			if (childForm != null) {
				// Only an accepted child form applies changes; the handler is detached so a later
				// close of that form does not reach it.
				if (childForm.DialogResult == true)
					ApplyChildFormChanges(GetNewEditConditionalFormattingRuleControl(childForm).ViewModel);
				childForm.Closed -= OnChildFormClosed;
			}
			parentWindow.Show();
			grid.Focus();
		}
		#endregion
		#region Preview Control Events
		void OnConditionalFormattingRulesManagerPreviewControlLoaded(object sender, RoutedEventArgs e) {
			ConditionalFormattingRulesManagerPreviewControl control = (ConditionalFormattingRulesManagerPreviewControl)sender;
			control.ViewInfo = (IConditionalFormattingViewInfo)control.DataContext;
			control.Control = viewModel.Control;
			control.InvalidateVisual();
		}
		#endregion
		#region RefEdit events
		void OnReferenceEditLoaded(object sender, RoutedEventArgs e) {
			ReferenceEdit referenceEdit = (ReferenceEdit)sender;
			referenceEdit.SpreadsheetControl = viewModel.Control;
			SetUpReferenceEditor(referenceEdit, PositionType.Absolute, "=", !viewModel.CurrentSheetIsInitial, true);
			SubscribeReferenceEdit(referenceEdit);
			// The Loaded handler detaches itself so this setup runs once per editor; Unloaded and
			// CollapsedChanged are attached for teardown.
			DisableActiveReferenceEdit();
			IConditionalFormattingViewInfo viewInfo = (IConditionalFormattingViewInfo)referenceEdit.DataContext;
			referenceEdit.EditValue = GetFormattedReference(viewInfo);
			referenceEdit.Loaded -= OnReferenceEditLoaded;
			referenceEdit.Unloaded += OnReferenceEditUnloaded;
			referenceEdit.CollapsedChanged += OnReferenceEditCollapsedChanged;
		}
		void DisableActiveReferenceEdit() {
			if (activeReferenceEdit != null)
				grid.Focus();
		}
		void OnReferenceEditCollapsedChanged(object sender, CollapsedChangedEventArgs e) {
			ReferenceEdit referenceEdit = (ReferenceEdit)sender;
			// Collapsing drops the Unloaded handler so the editor is not disposed. Expanding
			// re-adds it and sets the skip flag, so the next Unloaded is passed over.
			if (e.IsCollapsed) {
				referenceEdit.Unloaded -= OnReferenceEditUnloaded;
				return;
			}
			referenceEdit.Unloaded += OnReferenceEditUnloaded;
			skipReferenceEditorUnloadingAfterExpand = true;
		}
		void OnReferenceEditUnloaded(object sender, RoutedEventArgs e) {
			// Before the inner control is initialized, the editor is left subscribed and
			// undisposed.
			if(!Control.IsInnerControlInitialized)
				return;
			if (skipReferenceEditorUnloadingAfterExpand) {
				skipReferenceEditorUnloadingAfterExpand = false;
				return;
		  }
			ReferenceEdit referenceEdit = (ReferenceEdit)sender;
			referenceEdit.Unloaded -= OnReferenceEditUnloaded;
			referenceEdit.CollapsedChanged -= OnReferenceEditCollapsedChanged;
			UnsubscribeReferenceEdit(referenceEdit);
			referenceEdit.Dispose();
		}
		void OnReferenceEditActivatedChanged(object sender, EventArgs e) {
			ReferenceEdit referenceEdit = (ReferenceEdit)sender;
			if (referenceEdit.Activated) {
				// EditValue is read before and written back after switching to the rule source's
				// sheet, so the editor keeps its text across the switch.
				object value = referenceEdit.EditValue;
				DocumentModel.ActiveSheetIndex = viewModel.CurrentRuleSource.SheetIndex;
				referenceEdit.EditValue = value;
				SelectParentItem(referenceEdit);
				activeReferenceEdit = referenceEdit;
			  }
			else {
				// A collapsed editor keeps the rule's sheet; otherwise the reference is committed
				// and the initial sheet restored.
				if (!referenceEdit.IsCollapsed) {
					UpdateViewInfoReference(referenceEdit);
					DocumentModel.ActiveSheetIndex = viewModel.InitialSheetIndex;
					activeReferenceEdit = null;
			  }
		  }
	  }
		#endregion
		#region CheckBox Events
		void OnCheckBoxChecked(object sender, RoutedEventArgs e) {
			SelectParentItem((CheckBox)sender);
			viewModel.IsInitialStateChanged = true;
		}
		void OnCheckBoxUnchecked(object sender, RoutedEventArgs e) {
			SelectParentItem((CheckBox)sender);
			viewModel.IsInitialStateChanged = true;
		}
		void SelectParentItem(Control control) {
			ListViewItem gridViewItem = LayoutHelper.FindParentObject<ListViewItem>(control);
			if (gridViewItem != null)
				grid.SelectedItem = gridViewItem.DataContext;
		}
		#endregion
		#region GridItem
		IConditionalFormattingViewInfo GetViewInfoFromGridView(int index) {
			if (index == -1)
				return null;
			return (IConditionalFormattingViewInfo)grid.Items[index];
		}
		void UpdateGridAndButtons() {
			UpdateGridContent();
			SelectItem(0);
			UpdateUpDownButtons();
			UpdateEditDeleteButtons();
		}
		void UpdateGridContent() {
			viewSource = CollectionViewSource.GetDefaultView(viewModel.CurrentCollection) as CollectionView;
			grid.ItemsSource = viewSource;
			// The lambda reads CurrentRuleSourceIndex at evaluation time, so Refresh filters by
			// the current source.
			Func<object, bool> predicate = (item) => {
				return ((IConditionalFormattingViewInfo)item).OwnerIndexes.Contains(viewModel.CurrentRuleSourceIndex);
		  };
			viewSource.Filter = new Predicate<object>(predicate.Invoke);
		}
		void SelectItem(int itemIndex) {
			if (grid.Items.Count > 0) {
				grid.SelectedIndex = itemIndex;
				grid.ScrollIntoView(grid.SelectedItem);
		  }
		}
		void UpdateUpDownButtons() {
			int index = grid.SelectedIndex;
			// With 3 rows and index 2, Up is enabled and Down disabled; with no selection (-1),
			// both are disabled.
			btnUp.IsEnabled = (index > 0);
			btnDown.IsEnabled = (index >= 0 && index < grid.Items.Count - 1);
		}
		void UpdateEditDeleteButtons() {
			bool enabled = grid.Items.Count > 0 && grid.SelectedIndex != -1;
			btnDeleteRule.IsEnabled = enabled;
			btnEditRule.IsEnabled = enabled;
		}
		#endregion
		#region Methods
		void ShowNewRuleForm() {
			ConditionalFormattingRuleViewModelBase newRuleFormViewModel = viewModel.CreateNewRuleViewModel();
			ShowChildForm(newRuleFormViewModel);
		}
		void ShowEditRuleForm() {
			IConditionalFormattingViewInfo viewInfo = GetViewInfoFromGridView(grid.SelectedIndex);
			ConditionalFormattingRuleViewModelBase editRuleFormViewModel = viewModel.CreateEditRuleViewModel(viewInfo);
			ShowChildForm(editRuleFormViewModel);
		}
		void ShowChildForm(ConditionalFormattingRuleViewModelBase childFormViewModel) {
			if (childFormViewModel == null)
				return;
			SpreadsheetControl control = viewModel.Control as SpreadsheetControl;
			if (control == null)
				return;
			control.ShowNewEditConditionalFormattingRuleForm(childFormViewModel, OnChildFormClosed);
		}
		void ApplyChildFormChanges(ConditionalFormattingRuleViewModelBase childFormViewModel) {
			int gridSelectedIndex;
			// A new rule selects row 0; an edit keeps the current row.
			if (childFormViewModel.IsNewRuleViewModel) {
				gridSelectedIndex = 0;
				viewModel.ApplyNewRuleFormChanges(childFormViewModel);
			}
			else {
				gridSelectedIndex = grid.SelectedIndex;
				IConditionalFormattingViewInfo viewInfo = GetViewInfoFromGridView(gridSelectedIndex);
				viewModel.ApplyEditRuleFormChanges(childFormViewModel, viewInfo);
		  }
		  viewSource.Refresh();
			SelectItem(gridSelectedIndex);
			UpdateUpDownButtons();
			UpdateEditDeleteButtons();
		}
		void ExchangeCFRules(int directionExchange) {
			int currentIndex = grid.SelectedIndex;
			// Moving row 2 down swaps it with row 3 and then selects 3, so the selection follows
			// the moved rule.
			int changeableIndex = currentIndex + directionExchange;
			IConditionalFormattingViewInfo currentItem = GetViewInfoFromGridView(currentIndex);
			IConditionalFormattingViewInfo changeableItem = GetViewInfoFromGridView(changeableIndex);
			viewModel.ExchangeRules(currentItem, changeableItem);
			viewSource.Refresh();
			SelectItem(changeableIndex);
			UpdateUpDownButtons();
		}
		void DeleteCFRule() {
			int selectedIndex = grid.SelectedIndex;
			IConditionalFormattingViewInfo deletingCFRuleInfo = GetViewInfoFromGridView(selectedIndex);
			viewModel.DeleteRule(deletingCFRuleInfo);
			viewSource.Refresh();
			// The previous row is selected after a delete, or row 0 when the first row was
			// deleted: deleting 3 selects 2.
			SelectItem(selectedIndex == 0 ? selectedIndex : selectedIndex - 1);
			UpdateUpDownButtons();
			UpdateEditDeleteButtons();
	  }
		void UpdateViewInfoReference(ReferenceEdit referenceEdit) {
			object value = referenceEdit.EditValue;
			if (value == null)
				return;
			IConditionalFormattingViewInfo viewInfo = (IConditionalFormattingViewInfo)referenceEdit.DataContext;
			// The editor is then reloaded from the view info, so it shows whatever reference
			// TrySetReference left there.
			viewModel.TrySetReference(viewInfo, value.ToString());
			referenceEdit.EditValue = GetFormattedReference(viewInfo);
		}
		string GetFormattedReference(IConditionalFormattingViewInfo viewInfo) {
			if (viewInfo == null)
				return string.Empty;
			return viewModel.GetFormattedReference(viewInfo.Reference);
		}
		NewEditConditionalFormattingRuleControl GetNewEditConditionalFormattingRuleControl(DependencyObject control) {
			// Returns the first child from VisualChildren(false) that is a
			// NewEditConditionalFormattingRuleControl, or null.
			foreach (DependencyObject child in control.VisualChildren(false)) {
				NewEditConditionalFormattingRuleControl editCF_Rule = child as NewEditConditionalFormattingRuleControl;
				if (editCF_Rule != null)
					return editCF_Rule;
		  }
			return null;
		}
		void BindCancelButtonCaption() {
			ModelessDXDialog currentWindow = this.Parent as ModelessDXDialog;
			if (currentWindow != null) {
				// Keeps the Cancel button's content in step with CancelButtonCaption, but only
				// when Parent is a ModelessDXDialog.
				Binding binding = new Binding();
				binding.Source = viewModel;
				binding.Path = new PropertyPath("CancelButtonCaption");
				binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
				currentWindow.CancelButton.SetBinding(ContentControl.ContentProperty, binding);
		  }
		}
		#endregion
	  }
}
