/*
 * The control's part of its ribbon: the style gallery groups and chart layouts its galleries show,
 * made for this control once, the lists of items that insert a function, insert a defined name or set
 * a paper size on this control, and a UI update when the ribbon is switched on, so that its commands
 * and tool categories show the document's state; on each UI update its items show their commands'
 * states, and its named elements take the styles defined under their style keys.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Printing;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Spreadsheet.Themes;
using DevExpress.Garsator.Spreadsheet.UI;
using DevExpress.SyvoRia.Commands;
using DevExpress.SyvoRia.Commands.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet {
	public partial class SpreadsheetControl {
		const int chartLayoutPresetsCount = 11;
		readonly TableStyleGalleryGroups tableStyleGalleryGroups = new TableStyleGalleryGroups();
		readonly TableStylePopupGalleryGroups tableStylePopupGalleryGroups = new TableStylePopupGalleryGroups();
		readonly PivotTableStyleGalleryGroups pivotTableStyleGalleryGroups = new PivotTableStyleGalleryGroups();
		readonly PivotTableStylePopupGalleryGroups pivotTableStylePopupGalleryGroups = new PivotTableStylePopupGalleryGroups();
		readonly ChartStyleGalleryGroups chartStyleGalleryGroups = new ChartStyleGalleryGroups();
		readonly List<ChartLayoutGalleryItemInfo> chartLayoutGalleryItems = new List<ChartLayoutGalleryItemInfo>();
		readonly Dictionary<string, IEnumerable<BarItem>> functionItems = new Dictionary<string, IEnumerable<BarItem>>();
		readonly List<BarItem> ribbonItems = new List<BarItem>();
		public TableStyleGalleryGroups TableStyleGalleryGroups { get { return tableStyleGalleryGroups; } }
		public TableStylePopupGalleryGroups TableStylePopupGalleryGroups { get { return tableStylePopupGalleryGroups; } }
		public PivotTableStyleGalleryGroups PivotTableStyleGalleryGroups { get { return pivotTableStyleGalleryGroups; } }
		public PivotTableStylePopupGalleryGroups PivotTableStylePopupGalleryGroups { get { return pivotTableStylePopupGalleryGroups; } }
		public ChartStyleGalleryGroups ChartStyleGalleryGroups { get { return chartStyleGalleryGroups; } }
		public IList<ChartLayoutGalleryItemInfo> ChartLayoutGalleryItems { get { return chartLayoutGalleryItems; } }
		public IDictionary<string, IEnumerable<BarItem>> FunctionItems { get { return functionItems; } }
		public IEnumerable<BarItem> DefinedNameItems {
			get {
				foreach (DefinedName definedName in DocumentModel.DefinedNames)
					yield return CreateListItem(definedName.Name, new InsertDefinedNameSpreadsheetUICommand(definedName.Name));
			}
		}
		public IEnumerable<BarItem> PaperKindItems {
			get {
				foreach (PaperKind paperKind in PageSetupViewModel.PaperKinds)
					yield return CreateListItem(paperKind.ToString(), new ChangePaperKindSpreadsheetUICommand(paperKind));
			}
		}
		void InitializeRibbon() {
			tableStyleGalleryGroups.Initialize(this);
			tableStylePopupGalleryGroups.Initialize(this);
			pivotTableStyleGalleryGroups.Initialize(this);
			pivotTableStylePopupGalleryGroups.Initialize(this);
			chartStyleGalleryGroups.Initialize(this);
			for (int i = 0; i < chartLayoutPresetsCount; i++)
				chartLayoutGalleryItems.Add(new ChartLayoutGalleryItemInfo(new ChartLayoutModifier(i + 1), i + 1, null));
			foreach (KeyValuePair<SpreadsheetCommandId, string[]> category in InsertFunctionCommandGroups.FunctionNames)
				functionItems.Add(category.Key.ToString(), CreateFunctionItems(category.Value));
			UpdateUI += (sender, e) => UpdateRibbonItems();
		}
		public override void OnApplyTemplate() {
			base.OnApplyTemplate();
			ApplyRibbonTemplate();
			InnerControl.RaiseUpdateUI();
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if (e.Property == CommandBarStyleProperty) {
				ApplyRibbonTemplate();
				InnerControl.RaiseUpdateUI();
			}
		}
		// Once the command bar's template is applied, each named element of the ribbon takes its style from
		// the resource under the style key of its name (the ribbon control's under RibbonControl), keeping its
		// own look where no such resource is defined; its bar items are kept for UpdateRibbonItems.
		void ApplyRibbonTemplate() {
			ContentControl commandBar = GetTemplateChild("PART_CommandBar") as ContentControl;
			if (commandBar == null || !commandBar.ApplyTemplate())
				return;
			ribbonItems.Clear();
			foreach (BarItemStyleKeys key in Enum.GetValues(typeof(BarItemStyleKeys))) {
				object element = commandBar.Template.FindName(key == BarItemStyleKeys.RibbonControl ? "PART_RibbonControl" : key.ToString(), commandBar);
				BarItemStyleKeyExtension styleKey = new BarItemStyleKeyExtension { ResourceKey = key };
				if (element is FrameworkElement)
					((FrameworkElement)element).SetResourceReference(StyleProperty, styleKey);
				if (element is FrameworkContentElement)
					((FrameworkContentElement)element).SetResourceReference(FrameworkContentElement.StyleProperty, styleKey);
				if (element is BarItem)
					ribbonItems.Add((BarItem)element);
			}
		}
		// Each ribbon item's command shows its state on the item: enabled, visible, checked and value.
		void UpdateRibbonItems() {
			foreach (BarItem item in ribbonItems) {
				SpreadsheetUICommand command = item.Command as SpreadsheetUICommand;
				if (command != null)
					command.UpdateItem(item);
			}
		}
		IEnumerable<BarItem> CreateFunctionItems(string[] functionNames) {
			List<BarItem> result = new List<BarItem>();
			foreach (string functionName in functionNames)
				result.Add(CreateListItem(functionName, new InsertFunctionSpreadsheetUICommand(functionName)));
			return result;
		}
		BarItem CreateListItem(string caption, SpreadsheetUICommand command) {
			return new BarButtonItem { Content = caption, Command = command, CommandParameter = this };
		}
	}
}
