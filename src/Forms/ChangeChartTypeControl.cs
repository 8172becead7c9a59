/*
 * Builds a chart-type picker: a gallery of ten groups of spreadsheet chart commands, and beside it
 * a list box that holds one entry per group. Each item's caption, hint, image and accessibility
 * text come from a command that the view model's control creates from the item's command id.
 * Selecting a list box entry checks the first item of the matching group. Clicking or checking an
 * item writes its command id into the view model. The constructor's order matters: the gallery
 * must be filled before the list box reads its groups and before the current chart type is looked
 * up.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using DevExpress.Garsator.Core.Native;
using DevExpress.SyvoRia.Commands;
using DevExpress.Garsator.Bars;
using DevExpress.Garsator.Editors;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class ChangeChartTypeControl : UserControl {
		#region Fields

		/// <summary>
		/// Shared by every handler: it answers which chart type is current, supplies the control
		/// that creates commands, and receives the chosen CommandId.
		/// </summary>
		DevExpress.SyvoRia.Forms.ChangeChartTypeViewModel viewModel;
		#endregion

		public ChangeChartTypeControl(DevExpress.SyvoRia.Forms.ChangeChartTypeViewModel viewModel) {
			InitializeComponent();
			this.DataContext = viewModel;
			// Must be assigned before InitializeGalleryControl, because UpdateGallery reaches
			// CreateCommand, which reads viewModel.Control.
			this.viewModel = viewModel;
			InitializeGalleryControl();
			// Runs after the gallery is filled, since the list box entries are built from
			// gallery.Groups; an empty gallery would give an empty list box.
			InitializeListBoxControl();
			SubscribeEvents();
			// Handlers are attached first, so if checking the current item raises ItemChecked,
			// OnGalleryItemChecked copies its id into the view model.
			CheckChartType();
		}

		#region Initialization

		/// <summary>
		/// PopulateGallery creates items that carry only a command; UpdateGallery then fills in
		/// their text and images, so the two must run in this order.
		/// </summary>
		void InitializeGalleryControl() {
			PopulateGallery();
			UpdateGallery();
		}
		void InitializeListBoxControl() {
			// List box entries are added in gallery group order, so list index j always names
			// gallery.Groups[j]; OnLbGroupsSelectedIndexChanged depends on this match.
			for (int i = 0; i < gallery.Groups.Count; i++)
				lbGroups.Items.Add(CreateListBoxItem(gallery.Groups[i] as CommandGalleryItemGroup));
		}
		void SubscribeEvents() {
			this.Unloaded += new RoutedEventHandler(OnChangeChartTypeControlUnloaded);
			lbGroups.SelectedIndexChanged += new RoutedEventHandler(OnLbGroupsSelectedIndexChanged);
			gallery.ItemClick += new GalleryItemEventHandler(OnGalleryItemClick);
			gallery.ItemChecked += new GalleryItemEventHandler(OnGalleryItemChecked);
		}
		void UnsubscribeEvents() {
			// Removal works with new delegate instances because delegates compare equal by target
			// and method.
			this.Unloaded -= new RoutedEventHandler(OnChangeChartTypeControlUnloaded);
			lbGroups.SelectedIndexChanged -= new RoutedEventHandler(OnLbGroupsSelectedIndexChanged);
			gallery.ItemClick -= new GalleryItemEventHandler(OnGalleryItemClick);
			gallery.ItemChecked -= new GalleryItemEventHandler(OnGalleryItemChecked);
		}
		#endregion
		#region EventHandlers

		void OnChangeChartTypeControlUnloaded(object sender, RoutedEventArgs e) {
			UnsubscribeEvents();
			// Items are cleared group by group before the groups themselves; once gallery is null,
			// any later call to a member that uses it throws NullReferenceException.
			foreach (GalleryItemGroup group in gallery.Groups) {
				group.Items.Clear();
			}
			gallery.Groups.Clear();
			gallery = null;
		}
		#endregion

		#region Gallery population
		void PopulateGallery() {
			GalleryItemGroupCollection groups = gallery.Groups;
			groups.Add(PopulateColumnsGalleryGroup());
			groups.Add(PopulateLineGalleryGroup());
			groups.Add(PopulatePieGalleryGroup());
			groups.Add(PopulateBarGalleryGroup());
			groups.Add(PopulateAreaGalleryGroup());
			groups.Add(PopulateScatterGalleryGroup());
			groups.Add(PopulateStockGalleryGroup());
			groups.Add(PopulateDoughnutGalleryGroup());
			groups.Add(PopulateBubbleGalleryGroup());
			groups.Add(PopulateRadarGalleryGroup());
		}
		/// <summary>
		/// The group is keyed by a group command and each item by one concrete chart command;
		/// captions stay empty until UpdateGallery runs. The first item added is the one checked
		/// when this group is picked in the list box.
		/// </summary>
		CommandGalleryItemGroup PopulateColumnsGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartColumnCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartColumnClustered2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartColumnStacked2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartColumnPercentStacked2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartColumnClustered3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartColumnStacked3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartColumnPercentStacked3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartColumn3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartCylinderClustered));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartCylinderStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartCylinderPercentStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartCylinder));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartConeClustered));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartConeStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartConePercentStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartCone));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPyramidClustered));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPyramidStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPyramidPercentStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPyramid));
			return group;
		}
		/// <summary>
		/// The seven line variants follow the column pattern: plain, stacked, percent stacked, the
		/// same three with markers, and a 3D line last.
		/// </summary>
		CommandGalleryItemGroup PopulateLineGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartLineCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartLine));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartStackedLine));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPercentStackedLine));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartLineWithMarkers));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartStackedLineWithMarkers));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPercentStackedLineWithMarkers));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartLine3D));
			return group;

		}
		/// <summary>
		/// Selecting Pie (list index 2) in the list box checks InsertChartPie2D, the first item
		/// here.
		/// </summary>
		CommandGalleryItemGroup PopulatePieGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartPieCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPie2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPieExploded2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPie3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPieExploded3D));
			return group;

		}
		CommandGalleryItemGroup PopulateBarGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartBarCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBarClustered2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBarStacked2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBarPercentStacked2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBarClustered3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBarStacked3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBarPercentStacked3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalCylinderClustered));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalCylinderStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalCylinderPercentStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalConeClustered));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalConeStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalConePercentStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalPyramidClustered));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalPyramidStacked));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartHorizontalPyramidPercentStacked));
			return group;
		}
		CommandGalleryItemGroup PopulateAreaGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartAreaCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartArea));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartStackedArea));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPercentStackedArea));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartArea3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartStackedArea3D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartPercentStackedArea3D));
			return group;
		}
		CommandGalleryItemGroup PopulateScatterGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartScatterCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartScatterMarkers));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartScatterSmoothLinesAndMarkers));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartScatterSmoothLines));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartScatterLinesAndMarkers));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartScatterLines));
			return group;
		}
		/// <summary>
		/// Only two items: high-low-close and open-high-low-close.
		/// </summary>
		CommandGalleryItemGroup PopulateStockGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartStockCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartStockHighLowClose));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartStockOpenHighLowClose));
			return group;
		}
		CommandGalleryItemGroup PopulateDoughnutGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartDoughnut2DCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartDoughnut2D));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartDoughnutExploded2D));
			return group;
		}
		CommandGalleryItemGroup PopulateBubbleGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartBubbleCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBubble));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartBubble3D));
			return group;
		}
		CommandGalleryItemGroup PopulateRadarGalleryGroup() {
			CommandGalleryItemGroup group = new CommandGalleryItemGroup(SpreadsheetUICommand.InsertChartRadarCommandGroup);
			GalleryItemCollection items = group.Items;
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartRadar));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartRadarWithMarkers));
			items.Add(CreateGalleryItem(SpreadsheetUICommand.InsertChartRadarFilled));
			return group;
		}

		// The first item of the chart's current type is checked.
		void CheckChartType() {
			// Groups are searched in order and the items in each group in order; the return after
			// the first match means at most one item gets checked. If no command matches, nothing
			// is checked and the view model's CommandId is left as it was.
			foreach (GalleryItemGroup group in gallery.Groups)
				foreach (GalleryItem item in group.Items)
					if (viewModel.IsChartType(((SpreadsheetUICommand)item.Command).CommandId)) {
						item.IsChecked = true;
						return;
					}
		}
		void UpdateGallery() {
			// The counts are read once before the loops start; neither collection changes while
			// the loops run.
			for (int i = gallery.Groups.Count, j = 0; j < i; j++) {
				CommandGalleryItemGroup galleryItemGroup = gallery.Groups[j] as CommandGalleryItemGroup;
				UpdateGalleryItemGroup(galleryItemGroup);
				for (int k = galleryItemGroup.Items.Count, p = 0; p < k; p++) {
					GalleryItem galleryItem = galleryItemGroup.Items[p];
					UpdateGalleryItem(galleryItem);
				}
			}
		}
		void UpdateGalleryItemGroup(CommandGalleryItemGroup galleryItemGroup) {
			// A group only gets its caption; its image is used by the list box entry alone.
			DevExpress.Utils.Commands.Command command = CreateCommand(galleryItemGroup.Command);
			galleryItemGroup.Caption = command.MenuCaption;
		}
		void UpdateGalleryItem(GalleryItem galleryItem) {
			// Every item is made by CreateGalleryItem with a SpreadsheetUICommand, so the cast
			// yields a command here.
			DevExpress.Utils.Commands.Command command = CreateCommand(galleryItem.Command as SpreadsheetUICommand);
			galleryItem.Caption = command.MenuCaption;
			galleryItem.Hint = command.Description;
			// Gallery items use the command's LargeImage, while list box entries use its smaller
			// Image.
			galleryItem.Glyph = ImageHelper.CreatePlatformImage(command.LargeImage).Source;
			// The caption and description are copied into automation properties so assistive tools
			// read the same text that is shown.
			galleryItem.SetValue(AutomationProperties.NameProperty, command.MenuCaption);
			galleryItem.SetValue(AutomationProperties.HelpTextProperty, command.Description);
		}
		GalleryItem CreateGalleryItem(SpreadsheetUICommand command) {
			return new GalleryItem() { Command = command };
		}
		/// <summary>
		/// The caption and icon come from a fresh command made from the group's command id, not
		/// from the gallery group, whose caption may not be set yet.
		/// </summary>
		GalleryGroupListBoxItem CreateListBoxItem(CommandGalleryItemGroup galleryItemGroup) {
			DevExpress.Utils.Commands.Command command = CreateCommand(galleryItemGroup.Command);
			return new GalleryGroupListBoxItem(command.MenuCaption, ImageHelper.CreatePlatformImage(command.Image).Source);
		}
		#endregion

		#region Helpers
		/// <summary>
		/// Each call makes a new command object from the id; in this class the commands only supply
		/// display text and images and are never executed.
		/// </summary>
		DevExpress.Utils.Commands.Command CreateCommand(SpreadsheetUICommand itemCommand) {
			return viewModel.Control.CreateCommand(itemCommand.CommandId);
		}
		#endregion
		void OnLbGroupsSelectedIndexChanged(object sender, RoutedEventArgs e) {
			// Stays -1 when the list box has no selection, and then nothing is checked.
			int selectedIndex = -1;
			if (lbGroups.SelectedIndex != -1) {
				selectedIndex = lbGroups.SelectedIndex;
			}
			GalleryItemGroup groupAtSelectedIndex = selectedIndex != -1 ? gallery.Groups[selectedIndex] : null;
			// A group with no items is skipped; otherwise its first item is checked. If the
			// gallery reports this as ItemChecked, that item's id reaches the view model.
			if (groupAtSelectedIndex != null && groupAtSelectedIndex.Items.Count > 0)
				gallery.Groups[selectedIndex].Items[0].IsChecked = true;
		}
		/// <summary>
		/// A click assigns the id even when the item is already checked, so clicking the current
		/// type sets it again.
		/// </summary>
		void OnGalleryItemClick(object sender, GalleryItemEventArgs e) {
			AssignCommandId(e.Item);
		}
		void OnGalleryItemChecked(object sender, GalleryItemEventArgs e) {
			// Only the item that becomes checked counts; the item that is unchecked at the same
			// time is ignored, so CommandId holds the newest choice.
			if (e.Item.IsChecked)
				AssignCommandId(e.Item);
		}
		/// <summary>
		/// Returns false only for a null item; both callers ignore the result.
		/// </summary>
		bool AssignCommandId(GalleryItem galleryItem) {
			if (galleryItem == null)
				return false;
			viewModel.CommandId = (galleryItem.Command as SpreadsheetUICommand).CommandId;
			return true;
		}
	}
}
