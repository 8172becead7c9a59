/*
 * Builds the observable groups for the chart style gallery: one group of 48 items, each a
 * thumbnail of the selected chart in one style. Initialize stores the control, creates a private
 * thumbnail document model, populates once and subscribes to document events. Release undoes this.
 * Each population copies the selected chart's first view into a fresh worksheet of the thumbnail
 * model. It renders one wide image and crops one horizontal cell per item. The collection is then
 * cleared and refilled with the new group.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.ObjectModel;
using DevExpress.SyvoRia.Model;
using DevExpress.Spreadsheet;
using DevExpress.Garsator.Spreadsheet.Localization;
using DevExpress.SyvoRia.Localization;
using DevExpress.SyvoRia.Internal;
using DevExpress.SyvoRia.Services;
using DevExpress.Utils;
namespace DevExpress.Garsator.Spreadsheet.UI {
	public class ChartStyleGalleryGroups : ObservableCollection<ChartStyleGalleryGroupInfo> {
		/// <summary>
		/// Number of items created per population, so style indexes run from 1 to 48.
		/// </summary>
		public const int presetsCount = 48;
		SpreadsheetControl control;
		/// <summary>
		/// A separate model where thumbnail charts are built, kept apart from the user's document.
		/// </summary>
		DocumentModel thumbnailDocumentModel;
		/// <summary>
		/// The chart last used for population, kept so that selecting the same chart again does not
		/// rebuild the gallery.
		/// </summary>
		Chart chart;
		System.Windows.Media.ImageSource chartStylesImage;
		#region Initializing
		internal void Initialize(SpreadsheetControl control) {
			this.control = control;
			this.thumbnailDocumentModel = new DocumentModel();
			this.chart = null;
			PopulateGalleryGroup();
			SubscribeControlEvents();
		}
		/// <summary>
		/// Handlers are attached only when an active sheet with drawing objects exists; otherwise
		/// no events are subscribed.
		/// </summary>
		void SubscribeControlEvents() {
			if (control == null || control.DocumentModel == null)
				return;
			InternalSheetBase sheet = control.DocumentModel.GetActiveSheetCore();
			if (sheet == null || sheet.DrawingObjects == null)
				return;
			control.DocumentModel.InnerSelectionChanged += new EventHandler(OnInnerSelectionChanged);
			control.DocumentModel.InnerChartTypeChanged += new DevExpress.Spreadsheet.ShapeChangedEventHandler(OnInnerChartTypeChanged);
			control.DocumentModel.ActiveSheetChanged += new DevExpress.Spreadsheet.ActiveSheetChangedEventHandler(OnActiveSheetChanged);
			control.DocumentLoaded += new EventHandler(OnDocumentLoaded);
		}
		/// <summary>
		/// Removing new delegate instances works because delegate equality compares target and
		/// method.
		/// </summary>
		void UnsubscribeControlEvents() {
			if (control == null || control.DocumentModel == null)
				return;
			InternalSheetBase sheet = control.DocumentModel.GetActiveSheetCore();
			if (sheet == null || sheet.DrawingObjects == null)
				return;
			control.DocumentModel.InnerSelectionChanged -= new EventHandler(OnInnerSelectionChanged);
			control.DocumentModel.InnerChartTypeChanged -= new DevExpress.Spreadsheet.ShapeChangedEventHandler(OnInnerChartTypeChanged);
			control.DocumentModel.ActiveSheetChanged -= new DevExpress.Spreadsheet.ActiveSheetChangedEventHandler(OnActiveSheetChanged);
			control.DocumentLoaded -= new EventHandler(OnDocumentLoaded);
		}
		#region Events
		void OnInnerSelectionChanged(object sender, EventArgs e) {
			PopulateGalleryGroup();
		}
		/// <summary>
		/// A chart type change rebuilds even for the same chart, bypassing the IsChartSelected
		/// check.
		/// </summary>
		void OnInnerChartTypeChanged(object sender, EventArgs e) {
			PopulateGalleryGroupCore();
		}
		void OnActiveSheetChanged(object sender, DevExpress.Spreadsheet.ActiveSheetChangedEventArgs e) {
			if (control == null || control.DocumentModel == null)
				return;
			PopulateGalleryGroup();
		}
		/// <summary>
		/// On load, only a chart sheet as the active sheet triggers repopulation.
		/// </summary>
		void OnDocumentLoaded(object sender, EventArgs e) {
			InternalSheetBase sheet = control.InnerControl.DocumentModel.GetActiveSheetCore();
			if (sheet is DevExpress.SyvoRia.Model.Chartsheet)
				PopulateGalleryGroup();
		}
		#endregion
		#endregion
		#region Populate
		#region IsChartSelected
		/// <summary>
		/// Returns true only when a chart is selected, at most one drawing is selected, and the
		/// chart differs from the one last used. As a side effect it records that chart in
		/// this.chart.
		/// </summary>
		bool IsChartSelected() {
			SheetViewSelectionBase selection = control.InnerControl.DocumentModel.GetActiveSheetCore().Selection;
			if (selection == null || selection.SelectedChart == null)
				return false;
			if (selection.SelectedDrawingIndexes.Count > 1) {
				return false;
			}
			if (this.chart != null && this.chart == selection.SelectedChart) {
				return false;
			}
			this.chart = selection.SelectedChart;
			return this.chart != null;
		}
		#endregion
		#region PopulateGalleryGroup
		void PopulateGalleryGroup() {
			if (!IsChartSelected())
				return;
			PopulateGalleryGroupCore();
		}
		/// <summary>
		/// The new group is filled before Clear, then Clear and Add raise Reset and Add
		/// notifications for bound consumers.
		/// </summary>
		void PopulateGalleryGroupCore() {
			ChartStyleGalleryGroupInfo group = new ChartStyleGalleryGroupInfo();
			PopulateGalleryItems(group);
			this.Clear();
			this.Add(group);
		}
		#endregion
		#region PopulateGalleryItems
		void PopulateGalleryItems(ChartStyleGalleryGroupInfo group) {
			// The image is rendered once per population, and every cropped item image reads this
			// field, so it must be set before the items are created.
			this.chartStylesImage = GetChartStylesImage();
			for (int i = 0; i < presetsCount; i++)
				group.Items.Add(CreateGalleryItem(i));
		}
		ChartStyleGalleryItemInfo CreateGalleryItem(int index) {
			return new ChartStyleGalleryItemInfo(control, index, GetChartStyleItemImage(index));
		}
		#endregion
		#region GetChartStyleThumbnail
		/// <summary>
		/// The crop is the cell at index, inset by the margin: x is width*index+margin and y is
		/// margin. For example, with a 100x80 cell and index 2: x = 50+200-42 = 208, y = 40-32 = 8,
		/// and the size is 84x64.
		/// </summary>
		System.Windows.Media.ImageSource GetChartStyleItemImage(int index) {
			int width = (int)ChartStyleImageCreator.ImageSize.Width;
			int height = (int)ChartStyleImageCreator.ImageSize.Height;
			int margin = 8;
			int image_x = width / 2 + width * index - (width / 2 - margin);
			int image_y = height / 2 - (height / 2 - margin);
			int image_width = width - (margin * 2);
			int image_height = height - (margin * 2);
			System.Windows.Int32Rect sourceRect = new System.Windows.Int32Rect(image_x, image_y, image_width, image_height);
			return new System.Windows.Media.Imaging.CroppedBitmap(this.chartStylesImage as System.Windows.Media.Imaging.BitmapSource, sourceRect);
		}
		System.Windows.Media.ImageSource GetChartStylesImage() {
			return CalculateChartImage(new ChartStyleImageCreator(thumbnailDocumentModel), chart);
		}
		/// <summary>
		/// Returns null after Release (the thumbnail model is null) or when no thumbnail chart
		/// could be built. The source chart's controller factory service is lent to the thumbnail
		/// model only while rendering and removed in finally, even if creation throws.
		/// </summary>
		System.Windows.Media.ImageSource CalculateChartImage(ChartStyleImageCreator creator, Chart chart) {
			if (thumbnailDocumentModel == null)
				return null;
			IChartControllerFactoryService factoryService = chart.DocumentModel.GetService<IChartControllerFactoryService>();
			if (factoryService != null)
				thumbnailDocumentModel.AddService(typeof(IChartControllerFactoryService), factoryService);
			try {
				Chart thumbnailChart = CreateThumbnailChart(chart);
				if (thumbnailChart == null)
					return null;
				return creator.CreateChartImage(thumbnailChart);
			}
			finally {
				if (factoryService != null)
					thumbnailDocumentModel.RemoveService(typeof(IChartControllerFactoryService));
			}
		}
		Chart CreateThumbnailChart(Chart originalChart) {
			// BeginSetContent is paired with EndSetContent in finally, which runs with
			// LoadNewDocument even when null is returned. The theme is cloned from the user's
			// document so thumbnail colors match it.
			thumbnailDocumentModel.BeginSetContent();
			try {
				thumbnailDocumentModel.OfficeTheme = control.InnerControl.DocumentModel.OfficeTheme.Clone();
				thumbnailDocumentModel.Sheets.Add(thumbnailDocumentModel.CreateWorksheet());
				thumbnailDocumentModel.ActiveSheetIndex = 0;
				Chart targetChart = new Chart(thumbnailDocumentModel.ActiveSheet);
				targetChart.BeginUpdate();
				try {
					// Only the first view of the original chart is copied, so that chart must have
					// at least one view.
					IChartView targetView = CreateThumbnailView(targetChart, originalChart.Views[0]);
					if (targetView == null)
						return null;
					targetChart.Views.Add(targetView);
				}
				finally {
					targetChart.EndUpdate();
				}
				return targetChart;
			}
			finally {
				thumbnailDocumentModel.EndSetContent(DocumentModelChangeType.LoadNewDocument);
			}
		}
		/// <summary>
		/// The original view visits the factory, which builds a matching view on targetChart, and
		/// SetupChart then configures the chart. A null Result makes CreateThumbnailChart return
		/// null.
		/// </summary>
		IChartView CreateThumbnailView(Chart targetChart, IChartView originalView) {
			ChartViewThumbnailFactory factory = new ChartViewThumbnailFactory(targetChart);
			originalView.Visit(factory);
			factory.SetupChart();
			return factory.Result;
		}
		#endregion
		#endregion
		/// <summary>
		/// Events are detached before control is cleared, because UnsubscribeControlEvents reads
		/// control.
		/// </summary>
		internal void Release() {
			UnsubscribeControlEvents();
			this.Clear();
			chart = null;
			thumbnailDocumentModel = null;
			control = null;
		}
	}
	public class ChartStyleGalleryGroupInfo {
		List<ChartStyleGalleryItemInfo> items;
		public ChartStyleGalleryGroupInfo() {
			this.items = new List<ChartStyleGalleryItemInfo>();
		}
		public string Caption { get; set; }
		public List<ChartStyleGalleryItemInfo> Items { get { return items; } }
	}
	public class ChartStyleGalleryItemInfo {
		int styleIndex;
		public ChartStyleGalleryItemInfo(SpreadsheetControl control, int index, System.Windows.Media.ImageSource image) {
			Guard.ArgumentNotNull(control, "control");
			// StyleIndex is 1-based: index 0 gives StyleIndex 1 and a hint ending in "1". This
			// matches the bar item, which ignores values of 0 or below.
			styleIndex = index + 1;
			Hint = string.Format("{0} {1}", SyvoRiaLocalizer.GetString(SyvoRiaStringId.Caption_ChartStyle), (index + 1).ToString());
			Image = image;
		}
		public int StyleIndex { get { return styleIndex; } }
		public string Hint { get; set; }
		public System.Windows.Media.ImageSource Image { get; set; }
	}
}
