/*
 * Pivot table data field settings page. Its base field and base item list boxes are wired in code
 * rather than through the data context. Changing the base field rebuilds the base item table,
 * rebinds the list and resets the selection to the first item. The base item list is filled only
 * while the view model reports base items as enabled. It is refreshed when the show-data-as value
 * is pushed to the source or when the second tab is selected.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Garsator.Core;
using DevExpress.SyvoRia.Model;
using DevExpress.Garsator.Editors;
using DevExpress.SyvoRia.Forms;
using System.Windows.Data;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class DataFieldSettingsPivotTableControl : UserControl {
		DataFieldSettingsPivotTableViewModel viewModel;
		public DataFieldSettingsPivotTableControl(DataFieldSettingsPivotTableViewModel viewModel) {
			InitializeComponent();
			this.viewModel = viewModel;
			this.DataContext = viewModel;
			SubscribeEvents();
			BaseFieldItemSourceBinding();
			BaseFieldSelectedItemBinding();
		}
		void SubscribeEvents() {
			viewModel.BaseFieldChanged += new EventHandler(BaseFieldChanged);
			tabControl.SelectionChanged += new TabControlSelectionChangedEventHandler(OnSelectionChanged);
		}
		void BaseFieldChanged(object sender, EventArgs e) {
			// The base item table is rebuilt for the newly chosen base field before the list is
			// rebound.
			viewModel.BaseItemTable = viewModel.PopulateBaseItemTable(viewModel.BaseField, false);
			if (viewModel.BaseItemEnabled)
				BaseItemItemSourceBinding();
			// Resets the choice to index 0 and derives its display name, so the selected-item
			// binding starts on the first entry of the new table.
			viewModel.BaseItem = 0;
			viewModel.BaseItemName = viewModel.GetBaseItemNameStringByInt(viewModel.BaseItem);
			BaseItemSelectedItemBinding();
		}
		void edtShowDataAs_SourceUpdated(object sender, DataTransferEventArgs e) {
			InitializeBaseItemEnabled();
		}
		void OnSelectionChanged(object sender, TabControlSelectionChangedEventArgs e) {
			// Selecting the second tab refreshes the enabled state of the base item list.
			if (e.NewSelectedIndex == 1)
				InitializeBaseItemEnabled();
		}
		void InitializeBaseItemEnabled() {
			if (viewModel.BaseItemEnabled) {
				// The items are cleared before rebinding, so the list is refilled from the current
				// BaseItemTableValues.
				lbBaseItem.ItemsSource = null;
				BaseItemItemSourceBinding();
				BaseItemSelectedItemBinding();
			}
			else
				lbBaseItem.ItemsSource = null;	
		}
		void BaseFieldItemSourceBinding() {
			this.lbBaseField.ItemsSource = viewModel.BaseFieldNameValues;
		}
		void BaseFieldSelectedItemBinding() {
			Binding binding = new Binding();
			binding.Source = viewModel;
			binding.Path = new PropertyPath("BaseFieldName");
			this.lbBaseField.SetBinding(ListBoxEdit.SelectedItemProperty, binding);
		}
		void BaseItemItemSourceBinding() {
			this.lbBaseItem.ItemsSource = viewModel.BaseItemTableValues;
		}
		void BaseItemSelectedItemBinding() {
			Binding binding = new Binding();
			binding.Source = viewModel;
			binding.Path = new PropertyPath("BaseItemName");
			this.lbBaseItem.SetBinding(ListBoxEdit.SelectedItemProperty, binding);
		}
	}
}
