/*
 * The control's part of its ribbon: the style gallery groups and chart layouts its galleries show,
 * made for this control once, the lists of items that insert a function, insert a defined name or set
 * a paper size on this control, and a UI update when the ribbon is switched on, so that its commands
 * and tool categories show the document's state.
 */
using System.Collections.Generic;
using System.Windows;
using System.Drawing.Printing;
using DevExpress.Garsator.Bars;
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
		}
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e) {
			base.OnPropertyChanged(e);
			if (e.Property == CommandBarStyleProperty)
				InnerControl.RaiseUpdateUI();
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
