/*
 * Header and footer page of the page setup dialog. When loaded, it takes the page setup view model
 * from its DataContext and draws both previews. Changing either combo box redraws its own preview.
 * The custom button wraps the page setup model in a HeaderFooterViewModel and opens the
 * spreadsheet's header/footer form. Afterwards it copies the edits back only when IsUpdateAllowed
 * is set, redraws both previews and rebinds both combo boxes. OnControlLoaded must run before a
 * custom click, because the click reads the field it sets.
 */
namespace DevExpress.Garsator.Spreadsheet.Forms {
    using DevExpress.Garsator.Editors;
    using DevExpress.Garsator.Editors.Settings;
    using DevExpress.Garsator.Spreadsheet.Internal;
    using DevExpress.SyvoRia.Forms;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    /// <summary>
    /// The header/footer page of the page setup dialog, bound to a <see cref="PageSetupViewModel"/>
    /// </summary>
    public partial class PageSetupHeaderFooterControl : UserControl {
        /// <summary>
        /// The page setup view model, taken from the DataContext when the control is loaded
        /// </summary>
        PageSetupViewModel viewModel;
        /// <summary>
        /// Loads the XAML layout
        /// </summary>
        public PageSetupHeaderFooterControl() {
            InitializeComponent();
        }
        /// <summary>
        /// Sets viewModel to PageSetupViewModel and loads values of header & footer in header & footer preview.
        /// </summary>
        private void OnControlLoaded(object sender, RoutedEventArgs e) {
            // The as-cast gives null when the DataContext is not a PageSetupViewModel; the custom
            // click and the rebinding then have no model.
            viewModel = this.DataContext as PageSetupViewModel;
            headerPreview.ShowPreview();
            footerPreview.ShowPreview();
        }
        /// <summary>
        /// Redraws the header preview
        /// </summary>
        private void OnHeaderValueChanged(object sender, EditValueChangedEventArgs e) {
            // Runs on every edit value change, so the header preview follows each selection at
            // once.
            headerPreview.ShowPreview();
        }
        /// <summary>
        /// Redraws the footer preview
        /// </summary>
        private void OnFooterValueChanged(object sender, EditValueChangedEventArgs e) {
            footerPreview.ShowPreview();
        }
        /// <summary>
        /// When Custom header footer button is clicked inside <see cref="PageSetupHeaderFooterControl"/>
        /// Calls <see cref="ShowHeaderFooterForm"/>
        /// </summary>
        private void OnCustomHeaderFooterClick(object sender, RoutedEventArgs e) {
            ShowHeaderFooterForm(new HeaderFooterViewModel(viewModel));
        }
        /// <summary>
        /// Displays Header footer form and updates header footer
        /// </summary>
        void ShowHeaderFooterForm(HeaderFooterViewModel headerFooterViewModel) {
            // A direct cast, so a Control that is not a SpreadsheetControl throws
            // InvalidCastException here.
            SpreadsheetControl spreadsheetControl = (SpreadsheetControl)headerFooterViewModel.Control;
            spreadsheetControl.ShowHeaderFooterForm(headerFooterViewModel);
            // When IsUpdateAllowed is false the form's edits are dropped, but the previews and
            // bindings below are still refreshed.
            if(headerFooterViewModel.IsUpdateAllowed) viewModel.UpdateHeaderFooter(headerFooterViewModel);
            headerPreview.ShowPreview();
            footerPreview.ShowPreview();
            // Rebinding after the update makes the combo boxes show the view model's current
            // display lists and values.
            SetHeaderFooterBindings();
        }
        /// <summary>
        /// Connects viewModel with SpreadsheetComboBoxEdit items through bindings
        /// </summary>
        void SetHeaderFooterBindings() {
            // ItemsSource is assigned before the binding so the bound display value can match an
            // item in the new list.
            edtHeader.ItemsSource = viewModel.HeaderDisplayValues;
            edtHeader.SetBinding(BaseEdit.EditValueProperty, CreateBinding("HeaderDisplayValue"));
            edtFooter.ItemsSource = viewModel.FooterDisplayValues;
            edtFooter.SetBinding(BaseEdit.EditValueProperty, CreateBinding("FooterDisplayValue"));
        }
        /// <summary>
        /// Creates a binding to the given property of the view model
        /// Each Binding has UpdateSourceTrigger as PropertyChanged 
        /// </summary>
        /// <param name="propertyName"> Selected property's path</param>
        /// <returns>A binding to the view model's property</returns>
        Binding CreateBinding(string propertyName) {
            // The source is the field, not the DataContext, and PropertyChanged writes each edit
            // back as soon as it happens.
            return new Binding() { Source = viewModel, Path = new PropertyPath(propertyName), UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
        }
    }
}
