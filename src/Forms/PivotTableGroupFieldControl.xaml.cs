/*
 * Builds the editor for grouping a pivot field in one of two modes, chosen once from the view
 * model's IsGroupByDate. Date mode binds a multi-select time-type list, the date bounds and a
 * number-of-days box. Numeric mode binds the start, end and interval values instead. Each mode
 * hides the other mode's controls. In both modes, typing a bound clears its Starting At or Ending
 * At checkbox, and checking that box resets StartValue or EndValue to the view model's default.
 * The selected time types are read back through GetSelectedTimeTypesList.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Garsator.Editors;
using DevExpress.Garsator.Spreadsheet.Internal;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;
using System.Linq;

namespace DevExpress.Garsator.Spreadsheet.Forms {
   public partial class PivotTableGroupFieldControl : UserControl {
        #region Fields
        PivotTableGroupFieldViewModel viewModel;
        #endregion
        public PivotTableGroupFieldControl(PivotTableGroupFieldViewModel viewModel) {
            InitializeComponent();
            // The bindings created in code below set their Source to the view model explicitly, so
            // they do not depend on this DataContext.
            DataContext = viewModel;
            this.viewModel = viewModel;
            if (this.viewModel.IsGroupByDate) {
                SetBindingsInDateMode();
                SubscribeEventsInDateMode();
                InitializeTimeType();
                edtByNumber.Visibility = Visibility.Collapsed;
            }
            else {
                SetBindingsInNumericMode();
                lbTimeType.Visibility = Visibility.Collapsed;
                lblNumberOfDays.Visibility = Visibility.Collapsed;
                edtNumberOfDays.Visibility = Visibility.Collapsed;
            }
            SubscribeEvents();
        }

        /// <summary>
        /// In date mode the two text editors show StartDateValue and EndDateValue rather than
        /// StartValue and EndValue. Both the label and the box for the number of days follow
        /// NumberOfDaysEnabled.
        /// </summary>
        void SetBindingsInDateMode() {
            lbTimeType.ItemsSource = viewModel.GroupByValues;
            Binding myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("StartingAt");
            this.chkStartingAt.SetBinding(CheckEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("EndingAt");
            this.chkEndingAt.SetBinding(CheckEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("StartDateValue");
            this.edtStartingAt.SetBinding(TextEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("EndDateValue");
            this.edtEndingAt.SetBinding(TextEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("NumberOfDays");
            this.edtNumberOfDays.SetBinding(TextEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("NumberOfDaysEnabled");
            lblNumberOfDays.SetBinding(IsEnabledProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("NumberOfDaysEnabled");
            edtNumberOfDays.SetBinding(IsEnabledProperty, myBinding);
        }
        void SetBindingsInNumericMode(){
            Binding myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("StartingAt");
            this.chkStartingAt.SetBinding(CheckEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("EndingAt");
            this.chkEndingAt.SetBinding(CheckEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("StartValue");
            this.edtStartingAt.SetBinding(TextEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("EndValue");
            this.edtEndingAt.SetBinding(TextEdit.EditValueProperty, myBinding);
            myBinding = new Binding();
            myBinding.Source = viewModel;
            myBinding.Path = new PropertyPath("IntervalValue");
            this.edtByNumber.SetBinding(TextEdit.EditValueProperty, myBinding);
        }

        void SubscribeEvents() {
            edtStartingAt.EditValueChanging += OnStartingAtEditValueChanging;
            edtEndingAt.EditValueChanging += OnEndingAtEditValueChanging;
            viewModel.PropertyChanged += OnPropertyChanged;
        }

        void SubscribeEventsInDateMode() {
            lbTimeType.EditValueChanged += OnTimeTypeEditValueChanged;
        }

        /// <summary>
        /// Rebuilds the list selection from the GroupBy flags. It first clears the selection. Then,
        /// for each enum value other than None whose flag is set in GroupBy, it selects the display
        /// string stored for that value in GroupByTable.
        /// </summary>
        void InitializeTimeType() {
            lbTimeType.UnSelectAll();
            foreach (PivotCacheGroupValuesBy value in Enum.GetValues(typeof(PivotCacheGroupValuesBy))) {
                if (viewModel.GroupBy.HasFlag(value) && value != PivotCacheGroupValuesBy.None )
                    lbTimeType.SelectedItems.Add(viewModel.GroupByTable[value]);
            }
        }

        void OnTimeTypeEditValueChanged(object sender, EditValueChangedEventArgs e) {
            // IsAnyTimeTypeSelected is what the dialog binds its OK button to in date mode. The
            // number of days is enabled only when exactly one time type is selected and it sits at
            // index 3 of the list. Any other selection, including that entry together with others,
            // disables it.
            int numberOfDaysIndex = 3;
            viewModel.IsAnyTimeTypeSelected = !(lbTimeType.SelectedItems.Count == 0);
            viewModel.NumberOfDaysEnabled = (lbTimeType.SelectedItems.Count == 1 && lbTimeType.SelectedIndex == numberOfDaysIndex);
        }
        /// <summary>
        /// Any edit of the start value clears StartingAt, which unchecks the bound Starting At box;
        /// OnEndingAtEditValueChanging does the same for the end value.
        /// </summary>
        void OnStartingAtEditValueChanging(object sender, EditValueChangingEventArgs e) {
            viewModel.StartingAt = false;
        }

        void OnEndingAtEditValueChanging(object sender, EditValueChangingEventArgs e){
            viewModel.EndingAt = false;
        }

        /// <summary>
        /// When StartingAt becomes true, the start value is reset to DefaultMinValue. The changing
        /// handler is detached during the reset, so that if the change reaches edtStartingAt it
        /// does not at once clear StartingAt again. The end bound follows the same steps with
        /// DefaultMaxValue.
        /// </summary>
        void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            if (e.PropertyName == "StartingAt" && viewModel.StartingAt) {
                edtStartingAt.EditValueChanging -= OnStartingAtEditValueChanging;
                viewModel.StartValue = viewModel.DefaultMinValue;
                edtStartingAt.EditValueChanging += OnStartingAtEditValueChanging;
            }
            if (e.PropertyName == "EndingAt" && viewModel.EndingAt) {
                edtEndingAt.EditValueChanging -= OnEndingAtEditValueChanging;
                viewModel.EndValue = viewModel.DefaultMaxValue;
                edtEndingAt.EditValueChanging += OnEndingAtEditValueChanging;
            }
        }
        /// <summary>
        /// Returns the selected time-type entries as strings in SelectedItems order; any selected
        /// item that is not a string is dropped.
        /// </summary>
        public List<String> GetSelectedTimeTypesList(){
            return lbTimeType.SelectedItems.OfType<String>().ToList();
        }
    }
}
