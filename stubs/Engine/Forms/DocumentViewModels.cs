/* Stand-in for the engine's view models of the document properties, password and protection dialogs: each
   holds what its view shows and applies it to the workbook, the active sheet or a protected range. A new
   password is confirmed through the confirm password dialog before it is applied. */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DevExpress.SyvoRia.Model;

namespace DevExpress.SyvoRia.Forms {
	#region Document properties
	public class CustomDocumentPropertyValue {
		public string TextValue { get; set; }
		public bool BooleanValue { get; set; }
	}
	public class CustomDocumentPropertyViewModel {
		public string Name { get; set; }
		public string LinkDefinedName { get; set; }
		public CustomDocumentPropertyType Type { get; set; }
		public CustomDocumentPropertyValue Value { get; set; }
	}
	public class DocumentPropertiesViewModel : FormViewModel {
		static readonly string[] predefinedProperties = { "Checked by", "Client", "Date completed", "Department", "Destination", "Disposition", "Division", "Document number", "Editor", "Forward to", "Group", "Language", "Mailstop", "Matter", "Office", "Owner", "Project", "Publisher", "Purpose", "Received from", "Recorded by", "Recorded date", "Reference", "Source", "Status", "Telephone number", "Typist" };
		readonly ObservableCollection<CustomDocumentPropertyViewModel> customProperties = new ObservableCollection<CustomDocumentPropertyViewModel>();
		readonly Dictionary<DefinedName, string> definedNames = new Dictionary<DefinedName, string>();
		string title, subject, author, manager, company, category, keywords, comments;
		string propertyName;
		string propertyValue;
		CustomDocumentPropertyType propertyType;
		DefinedName selectedDefinedName;
		bool linkToContent;
		public DocumentPropertiesViewModel(ISpreadsheetControl control)
			: base(control) {
			DocumentProperties properties = DocumentModel.DocumentProperties;
			title = properties.Title;
			subject = properties.Subject;
			author = properties.Author;
			manager = properties.Manager;
			company = properties.Company;
			category = properties.Category;
			keywords = properties.Keywords;
			comments = properties.Description;
			foreach (CustomDocumentProperty property in properties.Custom)
				customProperties.Add(CreateProperty(property.Name, property.Type, property.Value, property.LinkDefinedName));
			foreach (DefinedName name in DocumentModel.DefinedNames)
				definedNames.Add(name, name.Name);
			PropertyIndex = -1;
		}
		#region Summary
		public string Title { get { return title; } set { SetProperty(ref title, value, "Title"); } }
		public string Subject { get { return subject; } set { SetProperty(ref subject, value, "Subject"); } }
		public string Author { get { return author; } set { SetProperty(ref author, value, "Author"); } }
		public string Manager { get { return manager; } set { SetProperty(ref manager, value, "Manager"); } }
		public string Company { get { return company; } set { SetProperty(ref company, value, "Company"); } }
		public string Category { get { return category; } set { SetProperty(ref category, value, "Category"); } }
		public string Keywords { get { return keywords; } set { SetProperty(ref keywords, value, "Keywords"); } }
		public string Comments { get { return comments; } set { SetProperty(ref comments, value, "Comments"); } }
		#endregion
		#region Custom properties
		public string[] PredefinedProperties { get { return predefinedProperties; } }
		public Array PropertyTypes { get { return Enum.GetValues(typeof(CustomDocumentPropertyType)); } }
		public IList<CustomDocumentPropertyViewModel> CustomPropertiesDataSource { get { return customProperties; } }
		public IDictionary<DefinedName, string> DefinedNamesDataSource { get { return definedNames; } }
		public int PropertyIndex { get; set; }
		public string PropertyName { get { return propertyName; } set { SetProperty(ref propertyName, value, "PropertyName"); } }
		public string PropertyValue { get { return propertyValue; } set { SetProperty(ref propertyValue, value, "PropertyValue"); } }
		public CustomDocumentPropertyType PropertyType { get { return propertyType; } set { SetProperty(ref propertyType, value, "PropertyType"); } }
		public DefinedName SelectedDefinedName { get { return selectedDefinedName; } set { SetProperty(ref selectedDefinedName, value, "SelectedDefinedName"); } }
		public bool LinkToContent { get { return linkToContent; } set { SetProperty(ref linkToContent, value, "LinkToContent"); } }
		public void ApplyPredefinedProperty(int index) {
			if (index >= 0 && index < predefinedProperties.Length)
				PropertyName = predefinedProperties[index];
		}
		public DefinedName FindSelectedDefinedName(string name) {
			return DefineNameViewModel.FindDefinedName(DocumentModel, name);
		}
		// A property of the same name is replaced.
		public void AddProperty() {
			if (string.IsNullOrEmpty(propertyName))
				return;
			CustomDocumentPropertyViewModel property = CreateEditedProperty();
			int index = FindProperty(propertyName);
			if (index >= 0)
				customProperties[index] = property;
			else
				customProperties.Add(property);
		}
		public void ModifyProperty() {
			if (PropertyIndex >= 0 && PropertyIndex < customProperties.Count && !string.IsNullOrEmpty(propertyName))
				customProperties[PropertyIndex] = CreateEditedProperty();
		}
		public void DeleteProperty() {
			if (PropertyIndex >= 0 && PropertyIndex < customProperties.Count)
				customProperties.RemoveAt(PropertyIndex);
			PropertyIndex = -1;
		}
		CustomDocumentPropertyViewModel CreateEditedProperty() {
			bool linked = linkToContent && selectedDefinedName != null;
			string value = linked ? selectedDefinedName.Reference : propertyValue;
			return CreateProperty(propertyName, propertyType, value, linked ? selectedDefinedName.Name : null);
		}
		int FindProperty(string name) {
			for (int i = 0; i < customProperties.Count; i++)
				if (string.Equals(customProperties[i].Name, name, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}
		static CustomDocumentPropertyViewModel CreateProperty(string name, CustomDocumentPropertyType type, string value, string linkDefinedName) {
			CustomDocumentPropertyValue propertyValue = new CustomDocumentPropertyValue() { TextValue = value, BooleanValue = string.Equals(value, "Yes", StringComparison.OrdinalIgnoreCase) };
			return new CustomDocumentPropertyViewModel() { Name = name, Type = type, Value = propertyValue, LinkDefinedName = linkDefinedName };
		}
		#endregion
		public override void ApplyChanges() {
			DocumentProperties properties = DocumentModel.DocumentProperties;
			properties.Title = title;
			properties.Subject = subject;
			properties.Author = author;
			properties.Manager = manager;
			properties.Company = company;
			properties.Category = category;
			properties.Keywords = keywords;
			properties.Description = comments;
			properties.Custom.Clear();
			foreach (CustomDocumentPropertyViewModel property in customProperties)
				properties.Custom.Add(new CustomDocumentProperty() { Name = property.Name, Type = property.Type, Value = property.Value.TextValue, LinkDefinedName = property.LinkDefinedName });
		}
	}
	#endregion
	#region Passwords
	public abstract class PasswordViewModel : FormViewModel {
		string password;
		protected PasswordViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		public string Password { get { return password; } set { SetProperty(ref password, value, "Password"); } }
		protected bool ConfirmNewPassword() {
			return string.IsNullOrEmpty(password) || Control.ShowConfirmPasswordForm(new ConfirmPasswordViewModel(Control, password));
		}
		protected bool CheckPassword(string expected) {
			return (password ?? string.Empty) == (expected ?? string.Empty) || ShowError("The password you supplied is not correct.");
		}
	}
	public class ConfirmPasswordViewModel : PasswordViewModel {
		readonly string expectedPassword;
		public ConfirmPasswordViewModel(ISpreadsheetControl control, string expectedPassword)
			: base(control) {
			this.expectedPassword = expectedPassword;
		}
		public override bool Validate() {
			return Password == expectedPassword || ShowError("The confirmation password is not identical.");
		}
	}
	public class PasswordRequestViewModel : PasswordViewModel {
		readonly string fileName;
		public PasswordRequestViewModel(ISpreadsheetControl control, string fileName)
			: base(control) {
			this.fileName = fileName;
		}
		public string GetFileName() {
			return fileName;
		}
		// The password opens the file when it is imported.
		public override void ApplyChanges() {
			Control.Document.Options.Import.OpenXml.EncryptionPassword = Password;
		}
	}
	public class EncryptDocumentViewModel : PasswordViewModel {
		public EncryptDocumentViewModel(ISpreadsheetControl control)
			: base(control) {
			Password = DocumentModel.EncryptionPassword;
		}
		public override bool Validate() {
			return ConfirmNewPassword();
		}
		public override void ApplyChanges() {
			DocumentModel.EncryptionPassword = Password;
		}
	}
	public abstract class ProtectViewModel : PasswordViewModel {
		protected ProtectViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		protected abstract SheetProtection Protection { get; }
		public override bool Validate() {
			return ConfirmNewPassword();
		}
		public override void ApplyChanges() {
			Protection.IsProtected = true;
			Protection.Password = Password;
		}
	}
	public class ProtectSheetViewModel : ProtectViewModel {
		public ProtectSheetViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		protected override SheetProtection Protection { get { return ActiveSheet.Protection; } }
	}
	public class ProtectChartsheetViewModel : ProtectViewModel {
		public ProtectChartsheetViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.ActiveChartsheet.Protection; } }
	}
	public class ProtectWorkbookViewModel : ProtectViewModel {
		public ProtectWorkbookViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.Protection; } }
	}
	public abstract class UnprotectViewModel : PasswordViewModel {
		protected UnprotectViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		protected abstract SheetProtection Protection { get; }
		public override bool Validate() {
			return CheckPassword(Protection.Password);
		}
		public override void ApplyChanges() {
			Protection.IsProtected = false;
			Protection.Password = null;
		}
	}
	public class UnprotectSheetViewModel : UnprotectViewModel {
		public UnprotectSheetViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.GetActiveSheetCore().Protection; } }
	}
	public class UnprotectWorkbookViewModel : UnprotectViewModel {
		public UnprotectWorkbookViewModel(ISpreadsheetControl control)
			: base(control) {
		}
		protected override SheetProtection Protection { get { return DocumentModel.Protection; } }
	}
	// Asks for a protected range's password before the range may be changed.
	public class UnprotectRangeViewModel : PasswordViewModel {
		readonly ProtectedRange range;
		public UnprotectRangeViewModel(ISpreadsheetControl control, ProtectedRange range)
			: base(control) {
			this.range = range;
		}
		public override bool Validate() {
			return CheckPassword(range.Password);
		}
	}
	#endregion
	#region Protected ranges
	public class ProtectedRangeViewModel : PasswordViewModel, IReferenceEditViewModel {
		readonly ProtectedRange range;
		string title;
		string reference;
		public ProtectedRangeViewModel(ISpreadsheetControl control, ProtectedRange range)
			: base(control) {
			this.range = range;
			title = range != null ? range.Title : "Range" + (ActiveSheet.ProtectedRanges.Count + 1);
			reference = "=" + (range != null ? range.Range : ActiveRange).ToString(true, false);
			HasPassword = range != null && !string.IsNullOrEmpty(range.Password);
			PasswordChanged = false;
			PropertyChanged += (sender, e) => PasswordChanged |= e.PropertyName == "Password";
		}
		public string Title { get { return title; } set { SetProperty(ref title, value, "Title"); } }
		public string Reference { get { return reference; } set { SetProperty(ref reference, value, "Reference"); } }
		public bool HasPassword { get; set; }
		public bool PasswordChanged { get; set; }
		// The plain model keeps no user permissions for a range: there is nothing to edit, so the view's
		// Permissions button is disabled.
		public bool CanEditPermissions { get { return false; } }
		public void EditPermissions() {
		}
		CellRangeBase Range { get { return CellRangeBase.TryParse(reference, DocumentModel.DataContext); } }
		public override bool Validate() {
			if (string.IsNullOrEmpty(title))
				return ShowError("Enter a title for the range.");
			if (Range == null || Range.AreaCount != 1)
				return ShowError("The reference for the range is not valid.");
			return !PasswordChanged || ConfirmNewPassword();
		}
		public override void ApplyChanges() {
			ProtectedRange target = range ?? new ProtectedRange();
			target.Title = title;
			target.Range = Range.GetAreaByIndex(0);
			if (PasswordChanged)
				target.Password = Password;
			if (range == null)
				ActiveSheet.ProtectedRanges.Add(target);
		}
	}
	#endregion
}
