namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;
	using DevExpress.Office.Internal;
	using DevExpress.Utils;
	using DevExpress.SyvoRia.Forms;

	public class ConditionalFormattingColorScaleControl: UserControl, IComponentConnector {
		internal DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit edtFormatStyle;
		internal DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit edtLowPointValueType;
		internal DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit edtMidPointValueType;
		internal DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit edtHighPointValueType;
		internal DevExpress.Garsator.Editors.TextEdit edtLowPointValue;
		internal DevExpress.Garsator.Editors.TextEdit edtMidPointValue;
		internal DevExpress.Garsator.Editors.TextEdit edtHighPointValue;
		internal DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetPopupColorEdit edtLowPointColor;
		internal DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetPopupColorEdit edtMidPointColor;
		internal DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetPopupColorEdit edtHighPointColor;
		internal Border preview;
		bool _contentLoaded;

		public ConditionalFormattingColorScaleControl() {
			InitializeComponent();
		}
		ConditionalFormattingRuleViewModelBase ViewModel {
			get { return (ConditionalFormattingRuleViewModelBase)DataContext; }
		}
		void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e) {
			SetEditorsWidth();
		}
		void SetEditorsWidth() {
			DevExpress.Garsator.Editors.ComboBoxEdit[] combos = new DevExpress.Garsator.Editors.ComboBoxEdit[] { edtLowPointValueType, edtMidPointValueType, edtHighPointValueType };
			WidthMeasurer.SetDesiredWidth(combos, ViewModel.LowPointValueTypeList, ViewModel.MiddlePointValueTypeList, ViewModel.HighPointValueTypeList);
			double width = edtLowPointValueType.Width;
			edtLowPointValue.Width = width;
			edtMidPointValue.Width = width;
			edtHighPointValue.Width = width;

			edtLowPointColor.Width = width;
			edtMidPointColor.Width = width;
			edtHighPointColor.Width = width;
		}
		void OnLoaded(object sender, RoutedEventArgs e) {
			SubscribeEvents();
		}
		void SubscribeEvents() {
			ViewModel.FormatCellsBasedOnValuesTypeChanged += new EventHandler(OnFormatCellsBasedOnValuesTypeChanged);
		}
		void OnFormatCellsBasedOnValuesTypeChanged(object sender, EventArgs e) {
			if (ViewModel.FormatCellsBasedOnValuesType == SyvoRia.Forms.ConditionalFormattingCellsBasedOnValuesType.Formatvalues3Point ||
				ViewModel.FormatCellsBasedOnValuesType == SyvoRia.Forms.ConditionalFormattingCellsBasedOnValuesType.Formatvalues2Point)
				ViewModel.UpdatePointsColorValues();
		}
		protected override void OnRender(System.Windows.Media.DrawingContext drawingContext) {
			base.OnRender(drawingContext);

			var rect = new Rect(GetPosition(preview), new Size(preview.ActualWidth, preview.ActualHeight));
			drawingContext.DrawRectangle(GetGradientBrush(), null, rect);
		}
		LinearGradientBrush GetGradientBrush() {
			if(!ViewModel.ConditionalFormattingHasMiddlePointColorScale)
				return new LinearGradientBrush(ToMediaColor(ViewModel.LowPointColor), ToMediaColor(ViewModel.HighPointColor),
					new Point(0, 0.5),
					new Point(1, 0.5));
				return GetGradientBrushCore();
		}
		LinearGradientBrush GetGradientBrushCore() {
			return new LinearGradientBrush() {
				StartPoint = new Point(0, 0.5),
				EndPoint = new Point(1, 0.5),
				GradientStops = {
					CreateGradientStop(ToMediaColor(ViewModel.LowPointColor), 0),
					CreateGradientStop(ToMediaColor(ViewModel.MiddlePointColor), 0.5),
					CreateGradientStop(ToMediaColor(ViewModel.HighPointColor), 1)
				}
			};
		}
		GradientStop CreateGradientStop(Color pointColor, double offset) {
			return new GradientStop() {Color = pointColor, Offset = offset };
		}
		Point GetPosition(Visual element) {
			var transform = element.TransformToAncestor(this);
			return transform.Transform(new Point(0, 0));
		}
		Color ToMediaColor(System.Drawing.Color? color) {
			if (color.GetValueOrDefault().IsEmpty)
				return System.Windows.Media.Color.FromArgb(System.Drawing.Color.Black.A, System.Drawing.Color.Black.R, System.Drawing.Color.Black.G, System.Drawing.Color.Black.B);
			return System.Windows.Media.Color.FromArgb(color.Value.A, color.Value.R, color.Value.G, color.Value.B);
		}
		void LowPointColorChanged(object sender, RoutedEventArgs e) {
			this.InvalidateVisual();
		}
		void MiddlePointColorChanged(object sender, RoutedEventArgs e) {
			this.InvalidateVisual();
		}
		void HighPointColorChanged(object sender, RoutedEventArgs e) {
			this.InvalidateVisual();
		}

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (_contentLoaded)
				return;
			_contentLoaded = true;
			Uri resourceLocator = new Uri("/DevExpress.Garsator.Spreadsheet.v17.2;component/forms/conditionalformattingcolorscalecontrol.xaml", UriKind.Relative);
			Application.LoadComponent(this, resourceLocator);
		}
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		internal Delegate _CreateDelegate(Type delegateType, string handler) {
			return Delegate.CreateDelegate(delegateType, this, handler);
		}
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		void IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId) {
				case 1:
					((ConditionalFormattingColorScaleControl)target).Loaded += new RoutedEventHandler(OnLoaded);
					((ConditionalFormattingColorScaleControl)target).DataContextChanged += new DependencyPropertyChangedEventHandler(OnDataContextChanged);
					return;
				case 2:
					edtFormatStyle = (DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit)target;
					// the 2- or 3-colour switch shows or hides the midpoint of the preview
					edtFormatStyle.EditValueChanged += MiddlePointColorChanged;
					return;
				case 3:
					edtLowPointValueType = (DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit)target;
					return;
				case 4:
					edtMidPointValueType = (DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit)target;
					return;
				case 5:
					edtHighPointValueType = (DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetComboBoxEdit)target;
					return;
				case 6:
					edtLowPointValue = (DevExpress.Garsator.Editors.TextEdit)target;
					return;
				case 7:
					edtMidPointValue = (DevExpress.Garsator.Editors.TextEdit)target;
					return;
				case 8:
					edtHighPointValue = (DevExpress.Garsator.Editors.TextEdit)target;
					return;
				case 9:
					edtLowPointColor = (DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetPopupColorEdit)target;
					edtLowPointColor.EditValueChanged += LowPointColorChanged;
					return;
				case 10:
					edtMidPointColor = (DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetPopupColorEdit)target;
					edtMidPointColor.EditValueChanged += MiddlePointColorChanged;
					return;
				case 11:
					edtHighPointColor = (DevExpress.Garsator.Spreadsheet.Internal.SpreadsheetPopupColorEdit)target;
					edtHighPointColor.EditValueChanged += HighPointColorChanged;
					return;
				case 12:
					preview = (Border)target;
					return;
				default:
					_contentLoaded = true;
					return;
			}
		}
	}
}
