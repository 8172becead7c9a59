/*
 * Shows one custom property's name with an optional status icon for its linked defined name.
 * Callers push both values through UpdateCustomNamePropertyItem, which sets the two properties and
 * then raises PropertyChanged for each so bindings refresh; assigning the properties directly
 * raises no notification.
 */
using System;
using DevExpress.Garsator.Spreadsheet.Extensions.Internal;
using DevExpress.SyvoRia.Model;
using System.Windows.Controls;
using System.Windows.Media;
using System.ComponentModel;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public partial class DocumentNameCustomPropertyControl : UserControl, INotifyPropertyChanged {
		public DocumentNameCustomPropertyControl() {
			InitializeComponent();
		}
		public String NameCustomProperty { get; set; }
		public ImageSource ImageCustomProperty { get; set; }
		public event PropertyChangedEventHandler PropertyChanged;
		void NotifyPropertyChanged(String info) {
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(info));
		}
		public void UpdateCustomNamePropertyItem(String propertyName, Boolean hasLinkDefinedName, Boolean isLinkedDefinedNameExist) {
			NameCustomProperty = propertyName;
			ImageCustomProperty = CreateIcon(hasLinkDefinedName, isLinkedDefinedNameExist);
			NotifyPropertyChanged("NameCustomProperty");
			NotifyPropertyChanged("ImageCustomProperty");
		}
		/// <summary>
		/// Returns no icon when the property has no linked defined name; otherwise it picks the
		/// error image when the linked name does not exist and the normal image when it does.
		/// </summary>
		private ImageSource CreateIcon(Boolean hasLinkDefinedName, Boolean isLinkedDefinedNameExist) {
			if (!hasLinkDefinedName)
				return null;
			bool error = !hasLinkDefinedName ? false : !isLinkedDefinedNameExist;
			return DocumentCustomPropertyImages.GetImage(error).ToImageSource();
		}
	}
}
