/*
 * Code-behind for the document-properties panel. It keeps the custom-property editors in step with
 * the view model. Row selection in the grid sets the view model's PropertyIndex, and the
 * predefined-name list applies a name to the view model. Add, Modify and Delete pass the work to
 * the view model and then put focus back in the name box. Each path then enables or disables the
 * type, value, defined-name and link editors. This depends on whether the chosen property links to
 * a defined name and whether that name still resolves. The viewModel and the last clicked
 * name-cell control are the shared state.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Garsator.Core.Native;
using DevExpress.SyvoRia.Forms;
using DevExpress.SyvoRia.Model;

namespace DevExpress.Garsator.Spreadsheet.Forms {
    public partial class DocumentPropertiesControl : UserControl {
        DocumentPropertiesViewModel viewModel;
        /// <summary>
        /// Set only when a row is released with the mouse, and used by Modify to redraw that row's
        /// name cell. It stays null until the first click.
        /// </summary>
        DocumentNameCustomPropertyControl currentNameCustomPropertyControl;

        public DocumentPropertiesControl(DocumentPropertiesViewModel viewModel) {
            InitializeComponent();
            this.viewModel = viewModel;
            DataContext = viewModel;
            viewModel.PropertyChanged += (sender, e) => UpdateValueEditorsVisibility();
            // DataContext is set first so the initial predefined-name selection and its settings
            // go to this view model.
            InitializeLstPredefinedPropertiesSelectedIndex();
            // The `as` cast gives null when Control is not a SpreadsheetControl, and that null is
            // then passed to the SVG check.
            DocumentCustomPropertyImages.IsSvgAllowed = Menu.Internal.MenuItemHelper.AllowUseSvgImages(viewModel.Control as SpreadsheetControl);
        }

        void btnAdd_Click(object sender, RoutedEventArgs e) {
            if(viewModel != null) {
                viewModel.AddProperty();
            }
            edtName.Focus();
        }

        void btnModify_Click(object sender, RoutedEventArgs e) {
            if(viewModel != null) {
                viewModel.ModifyProperty();
            }
            edtName.Focus();
            // A modify can add or remove a defined-name link, so the clicked row's name cell is
            // drawn again.
            if(currentNameCustomPropertyControl != null)
                UpdateAppearanceNameCustomPropertyControl(currentNameCustomPropertyControl);
        }

        void btnDelete_Click(object sender, RoutedEventArgs e) {
            if(viewModel != null) {
                viewModel.DeleteProperty();
            }
            edtName.Focus();
            // After a delete, the editors go back to their unlinked defaults with an empty value.
            SetCustomPropertiesDefaultSettings(string.Empty);
        }

        void lstPredefinedProperties_SelectedIndexChanged(object sender, RoutedEventArgs e) {
            SetLstPredefinedPropertiesSelectedIndexSettings();
        }

        void grid_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            if(viewModel != null) {
                // SelectedIndex is -1 when nothing is selected. GetDocumentCustomProperty turns
                // that into null, and SetOptionsDefinedNameCPRow then returns without changes.
                viewModel.PropertyIndex = grid.SelectedIndex;
            }
            SetOptionsDefinedNameCPRow();
        }

        /// <summary>
        /// Clicking a row that is already selected raises no SelectionChanged, so mouse-up repeats
        /// the index sync and also records the row's name-cell control.
        /// </summary>
        void ListViewItem_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e) {
            ListViewItem item = sender as ListViewItem;
            if(item != null) {
                if(viewModel != null) {
                    viewModel.PropertyIndex = grid.SelectedIndex;
                }
                currentNameCustomPropertyControl = LayoutHelper.FindElementByType(item, typeof(DocumentNameCustomPropertyControl)) as DocumentNameCustomPropertyControl;
                SetOptionsDefinedNameCPRow();
            }
        }

        void DocumentNameCustomPropertyControl_Loaded(object sender, RoutedEventArgs e) {
            UpdateAppearanceNameCustomPropertyControl((DocumentNameCustomPropertyControl)sender);
        }

        void UpdateAppearanceNameCustomPropertyControl(DocumentNameCustomPropertyControl control) {
            // The row's DataContext must be a CustomDocumentPropertyViewModel; any other type
            // makes the cast throw.
            CustomDocumentPropertyViewModel item = (CustomDocumentPropertyViewModel)control.DataContext;
            // Example: a link "Total" that no defined name matches gives (true, false), while an
            // empty link gives (false, false) and skips the lookup.
            bool hasLinkName = !string.IsNullOrEmpty(item.LinkDefinedName);
            bool isDefinedNameExists = false;
            if(hasLinkName) {
                isDefinedNameExists = viewModel.FindSelectedDefinedName(item.LinkDefinedName) != null;
            }
            control.UpdateCustomNamePropertyItem(item.Name, hasLinkName, isDefinedNameExists);
        }

        void InitializeLstPredefinedPropertiesSelectedIndex() {
            lstPredefinedProperties.SelectedIndex = 0;
            SetLstPredefinedPropertiesSelectedIndexSettings();
        }

        void SetLstPredefinedPropertiesSelectedIndexSettings() {
            if(viewModel != null) {
                // The chosen predefined name is applied first, then the editors are set from the
                // grid's current row.
                viewModel.ApplyPredefinedProperty(lstPredefinedProperties.SelectedIndex);
                CustomDocumentPropertyViewModel prop = GetDocumentCustomProperty(grid.SelectedIndex);
                DefinedName name = null;
                bool hasLinkName = false;
                bool isDefinedNameMissing = false;
                CustomDocumentPropertyViewModel selectedProperty = GetDocumentCustomProperty(viewModel.PropertyIndex);
                bool isSelectedContainsLinkDefinedName = false;

                if(prop != null) {
                    hasLinkName = IsCustomDocumentPropertyHasLinkDefinedName(prop);
                    if(hasLinkName) {
                        name = viewModel.FindSelectedDefinedName(prop.LinkDefinedName);
                        // This flag is true when the lookup returns null, that is, when the linked
                        // name is not found.
                        isDefinedNameMissing = (name == null);
                    }
                }

                if(selectedProperty != null) {
                    isSelectedContainsLinkDefinedName = IsCustomDocumentPropertyHasLinkDefinedName(selectedProperty);
                    if(isSelectedContainsLinkDefinedName) {
                        viewModel.FindSelectedDefinedName(selectedProperty.LinkDefinedName);
                    }
                }

                // With no row selected, or with a link whose name is not found, the editors reset
                // to defaults with an empty value.
                if(prop == null || isDefinedNameMissing) {
                    SetCustomPropertiesDefaultSettings(string.Empty);
                }
                else {
                    if(!hasLinkName) {
                        if(prop.Type == CustomDocumentPropertyType.YesNo) {
                            viewModel.LinkToContent = false;
                            // A YesNo value is shown as the text "Yes" or "No" taken from its
                            // Boolean value, and linking is turned off.
                            viewModel.PropertyValue = prop.Value.BooleanValue ? "Yes" : "No";
                            viewModel.PropertyType = prop.Type;
                        }
                        else {
                            SetCustomPropertiesDefaultSettings(prop.Value.TextValue);
                        }
                    }
                    else {
                        // A linked property shows its type and the defined name it resolves to,
                        // with Link to content checked.
                        viewModel.LinkToContent = true;
                        viewModel.PropertyType = prop.Type;
                        viewModel.SelectedDefinedName = name;
                    }
                }
            }
            edtName.SelectAll();
            edtName.Focus();
        }

        void SetCustomPropertiesDefaultSettings(string propertyValue) {
            viewModel.LinkToContent = false;
            // The first defined name is preselected, or null if the workbook has none.
            viewModel.SelectedDefinedName = (viewModel.DefinedNamesDataSource.Count > 0) ? viewModel.DefinedNamesDataSource.Keys.First() : null;
            viewModel.PropertyValue = propertyValue;
            edtType.IsEnabled = true;
            edtPropertyValue.IsEnabled = true;
            edtDefinedNames.IsEnabled = true;
            // The link box is only enabled here when defined names exist; otherwise its earlier
            // state is kept.
            if(viewModel.DefinedNamesDataSource.Count > 0) {
                chkLinkToContent.IsEnabled = true;
            }
        }

        void SetOptionsDefinedNameCPRow() {
            CustomDocumentPropertyViewModel prop = GetDocumentCustomProperty(viewModel.PropertyIndex);
            // IsCustomDocumentPropertyHasLinkDefinedName returns false for null, so calling it
            // before the null check is harmless.
            bool isPropertyContainsLinkDefinedName = IsCustomDocumentPropertyHasLinkDefinedName(prop);
            if(prop == null) {
                return;
            }
            if(isPropertyContainsLinkDefinedName) {
                DefinedName currentName = viewModel.FindSelectedDefinedName(prop.LinkDefinedName);
                // A linked row keeps its editors enabled only while its defined name still
                // resolves, and its type box is always locked.
                SetEnabledControlsDefinedNameCP(currentName != null, isPropertyContainsLinkDefinedName);
                return;
            }
            SetEnabledControlsDefinedNameCP(true, isPropertyContainsLinkDefinedName);
            viewModel.PropertyType = prop.Type;
            // An unlinked row shows its own type and offers the first defined name, if any, as the
            // link target.
            viewModel.SelectedDefinedName = (viewModel.DefinedNamesDataSource.Count > 0) ? viewModel.DefinedNamesDataSource.Keys.First() : null;
        }

        void SetEnabledControlsDefinedNameCP(bool isEnabled, bool isPropertyContainsLinkDefinedName) {
            edtPropertyValue.IsEnabled = isEnabled;
            edtDefinedNames.IsEnabled = isEnabled;
            chkLinkToContent.IsEnabled = isEnabled;
            // The check box reflects whether the row has a link, even when the box itself is
            // disabled.
            chkLinkToContent.IsChecked = isPropertyContainsLinkDefinedName;
            edtType.IsEnabled = !isPropertyContainsLinkDefinedName;
        }

        /// <summary>
        /// The value is chosen from the defined names when linked to content, from Yes and No for a
        /// Yes or No property, and typed otherwise.
        /// </summary>
        void UpdateValueEditorsVisibility() {
            bool yesNo = !viewModel.LinkToContent && viewModel.PropertyType == CustomDocumentPropertyType.YesNo;
            edtDefinedNames.Visibility = viewModel.LinkToContent ? Visibility.Visible : Visibility.Collapsed;
            edtYesNoSelector.Visibility = yesNo ? Visibility.Visible : Visibility.Collapsed;
            edtPropertyValue.Visibility = !viewModel.LinkToContent && !yesNo ? Visibility.Visible : Visibility.Collapsed;
        }

        CustomDocumentPropertyViewModel GetDocumentCustomProperty(int index) {
            // Only negative indexes are treated as no selection; any other index must be inside
            // CustomPropertiesDataSource.
            if(index < 0)
                return null;
            return viewModel.CustomPropertiesDataSource[index];
        }

        bool IsCustomDocumentPropertyHasLinkDefinedName(CustomDocumentPropertyViewModel documentProperty) {
            if(documentProperty == null)
                return false;
            string linkToDefinedName = documentProperty.LinkDefinedName;
            return !string.IsNullOrEmpty(linkToDefinedName);
        }
    }
}
