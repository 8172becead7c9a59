namespace DevExpress.Garsator.Spreadsheet.Forms {
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;
	using DevExpress.Office.Internal;
	using DevExpress.Utils;
	using DevExpress.Garsator.Editors;
	using DevExpress.Garsator.Spreadsheet.Internal;
	using DevExpress.Garsator.Spreadsheet.Localization;
	using DevExpress.SyvoRia;
	using DevExpress.SyvoRia.Forms;
	using DevExpress.SyvoRia.Localization;
	using DevExpress.SyvoRia.Model;

	public class NewEditConditionalFormattingRuleControl: ReferenceEditBaseControl, IConditionalFormattingDataBarForm, IComponentConnector {
		#region Fields

		readonly ConditionalFormattingRuleViewModelBase viewModel;
		ReferenceEdit firstValueRangeOperators, secondValueRangeOperators, valueCompareOperators, specificText, formula;

		internal System.Windows.Controls.Grid Root;
		internal System.Windows.Controls.Grid PART_Visual;
		internal ConditionalFormattingColorScaleControl colorScaleControl;
		internal ConditionalFormattingDataBarControl dataBarControl;
		internal ConditionalFormattingIconSetsControl iconSetsControl;
		internal FormatCellsThatContainControl formatCellsThatContain;
		internal FormulaDetermineWhichCellsFormatControl formulaDetermineWhichCellsFormat;
		internal ConditionalFormattingPreview preview;
		internal Button btnFormat;
		bool _contentLoaded;
		#endregion
		public NewEditConditionalFormattingRuleControl(ConditionalFormattingRuleViewModelBase viewModel)
			: base(viewModel) {
			this.DataContext = viewModel;
			this.viewModel = viewModel;
			InitializeComponent();
			viewModel.ConditionalFormattingDataBarForm = this;
			InitializeReferenceEditors(viewModel.Control);
			SetFormatStyleControlsWidth();
		}
		internal ConditionalFormattingRuleViewModelBase ViewModel { get { return viewModel; } }

		void InitializeReferenceEditors(ISpreadsheetControl control) {
			firstValueRangeOperators = formatCellsThatContain.edtFirstValueRangeOperators;
			firstValueRangeOperators.SpreadsheetControl = control;
			SetUpReferenceEditor(firstValueRangeOperators, PositionType.Start, "=", false, false);
			SubscribeReferenceEdit(firstValueRangeOperators);

			secondValueRangeOperators = formatCellsThatContain.edtSecondValueRangeOperators;
			secondValueRangeOperators.SpreadsheetControl = control;
			SetUpReferenceEditor(secondValueRangeOperators, PositionType.Start, "=", false, false);
			SubscribeReferenceEdit(secondValueRangeOperators);

			valueCompareOperators = formatCellsThatContain.edtValueCompareOperators;
			valueCompareOperators.SpreadsheetControl = control;
			SetUpReferenceEditor(valueCompareOperators, PositionType.Start, "=", false, false);
			SubscribeReferenceEdit(valueCompareOperators);
			specificText = formatCellsThatContain.edtSpecificText;
			specificText.SpreadsheetControl = control;
			SetUpReferenceEditor(specificText, PositionType.Start, "=", false, false);
			SubscribeReferenceEdit(specificText);

			formula = formulaDetermineWhichCellsFormat.edtFormula;
			formula.SpreadsheetControl = control;
			SetUpReferenceEditor(formula, PositionType.Start, "=", false, false);
			SubscribeReferenceEdit(formula);
		}
		protected override void OnWindowClosed() {
			firstValueRangeOperators.SpreadsheetControl = null;			
			secondValueRangeOperators.SpreadsheetControl = null;
			valueCompareOperators.SpreadsheetControl = null;
			specificText.SpreadsheetControl = null;
			formula.SpreadsheetControl = null;
			base.OnWindowClosed();
		}
		void SetFormatStyleControlsWidth() {
			List<string> stringsToMeasure = viewModel.FormatCellsBasedOnValuesTypeList;
			stringsToMeasure.Add(GarsatorSpreadsheetLocalizer.GetString(SpreadsheetControlStringId.Caption_ConditionalFormattingIconSetsCustom));
			ComboBoxEdit[] formatStyleEdits = new ComboBoxEdit[] { colorScaleControl.edtFormatStyle, dataBarControl.edtFormatStyle, iconSetsControl.edtFormatStyle, iconSetsControl.edtIconSetRules };
			WidthMeasurer.SetDesiredWidth(formatStyleEdits, stringsToMeasure);
			iconSetsControl.editorColumn.Width = new System.Windows.GridLength(iconSetsControl.edtFormatStyle.Width, GridUnitType.Auto);
		}

		#region IConditionalFormattingDataBarForm Members

		public ModelessDXDialog GetDialog(DependencyObject control) {
			var dialog = control as ModelessDXDialog;
			if (dialog != null)
				return dialog; 
			return GetDialog(VisualTreeHelper.GetParent(control));
		}

		void btnFormat_Click(object sender, RoutedEventArgs e) {
			((ConditionalFormattingRuleViewModelBase)DataContext).ShowConditionalFormattingFormatCellsForm();
			preview.RefreshPreview();
		}
		public void Show() {
			GetDialog(Parent).Show();
		}

		public void Update(ConditionalFormattingDataBarNegativeValueAndAxisViewModel viewModel) {
			this.viewModel.IsNegativeFillColorSameAsPositive = !viewModel.IsNegativeFillColorHasDifferentFromPositive;
			if (viewModel.IsNegativeFillColorHasDifferentFromPositive)
				this.viewModel.NegativeValueFillColor = viewModel.NegativeValueFillColor;
			this.viewModel.IsNegativeBorderColorSameAsPositive = !viewModel.IsNegativeBorderColorHasDifferentFromPositive;
			if (viewModel.IsNegativeBorderColorHasDifferentFromPositive)
				this.viewModel.NegativeValueBorderColor = viewModel.NegativeValueBorderColor;
			if (viewModel.IsAutomaticAxisPosition)
				this.viewModel.AxisPosition = ConditionalFormattingDataBarAxisPosition.Automatic;
			else if (viewModel.IsCellMidpointAxisPosition)
				this.viewModel.AxisPosition = ConditionalFormattingDataBarAxisPosition.Midpoint;
			else if (viewModel.IsNoneAxisPosition)
				this.viewModel.AxisPosition = ConditionalFormattingDataBarAxisPosition.None;
			this.viewModel.AxisColor = viewModel.AxisColor;
		}
		#endregion

		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		public void InitializeComponent() {
			if (_contentLoaded)
				return;
			_contentLoaded = true;
			Uri resourceLocator = new Uri("/DevExpress.Garsator.Spreadsheet.v17.2;component/forms/neweditconditionalformattingrulecontrol.xaml", UriKind.Relative);
			Application.LoadComponent(this, resourceLocator);
		}
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[DebuggerNonUserCode]
		internal Delegate _CreateDelegate(Type delegateType, string handler) {
			return Delegate.CreateDelegate(delegateType, this, handler);
		}
		[DebuggerNonUserCode]
		[GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		void IComponentConnector.Connect(int connectionId, object target) {
			switch (connectionId) {
				case 1:
					Root = (System.Windows.Controls.Grid)target;
					return;
				case 2:
					PART_Visual = (System.Windows.Controls.Grid)target;
					return;
				case 3:
					colorScaleControl = (ConditionalFormattingColorScaleControl)target;
					return;
				case 4:
					dataBarControl = (ConditionalFormattingDataBarControl)target;
					return;
				case 5:
					iconSetsControl = (ConditionalFormattingIconSetsControl)target;
					return;
				case 6:
					formatCellsThatContain = (FormatCellsThatContainControl)target;
					return;
				case 7:
					formulaDetermineWhichCellsFormat = (FormulaDetermineWhichCellsFormatControl)target;
					return;
				case 8:
					preview = (ConditionalFormattingPreview)target;
					return;
				case 9:
					btnFormat = (Button)target;
					btnFormat.Click += new RoutedEventHandler(btnFormat_Click);
					return;
				default:
					_contentLoaded = true;
					return;
			}
		}
	}
}
