/* Stand-in for the framework's editor settings (DevExpress.Garsator.Editors.Settings and .Helpers):
 * settings objects that create editors and pass their values on to them, and the registry that pairs
 * each editor type with its settings type. */
using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Garsator.Editors.Helpers;

namespace DevExpress.Garsator.Editors.Helpers {
	public sealed class EmptyDefaultEditorViewInfo {
		static readonly EmptyDefaultEditorViewInfo instance = new EmptyDefaultEditorViewInfo();
		EmptyDefaultEditorViewInfo() {
		}
		public static EmptyDefaultEditorViewInfo Instance { get { return instance; } }
	}
}
namespace DevExpress.Garsator.Editors.Settings {
	public delegate BaseEdit CreateEditorMethod();
	public delegate BaseEditSettings CreateEditorSettingsMethod();
	public abstract class BaseEditSettings : FrameworkContentElement {
		public BaseEdit CreateEditor(EditorOptimizationMode optimizationMode) {
			BaseEdit edit = EditorSettingsProvider.Default.CreateEditor(GetType());
			if (edit != null)
				ApplyToEdit(edit, true, EmptyDefaultEditorViewInfo.Instance);
			return edit;
		}
		public void ApplyToEdit(BaseEdit edit, bool assignEditorSettings, EmptyDefaultEditorViewInfo defaultViewInfo) {
			if (assignEditorSettings)
				edit.Settings = this;
			AssignToEditCore(edit);
		}
		protected virtual void AssignToEditCore(BaseEdit edit) {
		}
	}
	public class ButtonEditSettings : BaseEditSettings {
		public bool? IsTextEditable { get; set; }
		protected override void AssignToEditCore(BaseEdit edit) {
			base.AssignToEditCore(edit);
			ButtonEdit buttonEdit = edit as ButtonEdit;
			if (buttonEdit != null && IsTextEditable.HasValue)
				buttonEdit.IsTextEditable = IsTextEditable.Value;
		}
	}
	public class ComboBoxEditSettings : ButtonEditSettings {
		readonly ListItemCollection items = new ListItemCollection();
		public string ValueMember { get; set; }
		public ListItemCollection Items { get { return items; } }
		protected override void AssignToEditCore(BaseEdit edit) {
			base.AssignToEditCore(edit);
			ComboBoxEdit comboBoxEdit = edit as ComboBoxEdit;
			if (comboBoxEdit == null)
				return;
			comboBoxEdit.ValueMember = ValueMember;
			if (comboBoxEdit.Settings != this)
				foreach (object item in Items)
					comboBoxEdit.Items.Add(item);
		}
	}
	public class CheckEditSettings : BaseEditSettings {
	}
	public class DateEditSettings : ButtonEditSettings {
	}
	public class EditorSettingsProvider {
		static readonly EditorSettingsProvider defaultProvider = new EditorSettingsProvider();
		readonly Dictionary<Type, CreateEditorMethod> editors = new Dictionary<Type, CreateEditorMethod>();
		readonly Dictionary<Type, CreateEditorSettingsMethod> settings = new Dictionary<Type, CreateEditorSettingsMethod>();
		EditorSettingsProvider() {
			RegisterUserEditor(typeof(ButtonEdit), typeof(ButtonEditSettings), () => new ButtonEdit(), () => new ButtonEditSettings());
			RegisterUserEditor(typeof(ComboBoxEdit), typeof(ComboBoxEditSettings), () => new ComboBoxEdit(), () => new ComboBoxEditSettings());
			RegisterUserEditor(typeof(CheckEdit), typeof(CheckEditSettings), () => new CheckEdit(), () => new CheckEditSettings());
			RegisterUserEditor(typeof(DateEdit), typeof(DateEditSettings), () => new DateEdit(), () => new DateEditSettings());
		}
		public static EditorSettingsProvider Default { get { return defaultProvider; } }
		public void RegisterUserEditor(Type editorType, Type editorSettingsType, CreateEditorMethod createEditor, CreateEditorSettingsMethod createEditorSettings) {
			editors[editorSettingsType] = createEditor;
			settings[editorType] = createEditorSettings;
		}
		internal BaseEdit CreateEditor(Type editorSettingsType) {
			CreateEditorMethod create = Find(editors, editorSettingsType);
			return create != null ? create() : null;
		}
		internal BaseEditSettings CreateEditorSettings(Type editorType) {
			CreateEditorSettingsMethod create = Find(settings, editorType);
			return create != null ? create() : null;
		}
		static T Find<T>(Dictionary<Type, T> registry, Type type) where T : class {
			for (; type != null; type = type.BaseType) {
				T result;
				if (registry.TryGetValue(type, out result))
					return result;
			}
			return null;
		}
	}
}
