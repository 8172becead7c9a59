/* Stand-in for the framework's core controls and helpers (DevExpress.Garsator.Core): tab control,
 * split button, converters and the SVG image markup extension. */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using DevExpress.Garsator.Core.Native;
using DevExpress.Utils.Localization;

namespace DevExpress.Garsator.Core {
	/// <summary>
	/// The event args in this stub carry only the new index, whereas the framework's selection
	/// event args also carry the old index and the old and new selected items.
	/// </summary>
	public class TabControlSelectionChangedEventArgs : EventArgs {
		public TabControlSelectionChangedEventArgs(int newSelectedIndex) {
			NewSelectedIndex = newSelectedIndex;
		}
		public int NewSelectedIndex { get; private set; }
	}
	public delegate void TabControlSelectionChangedEventHandler(object sender, TabControlSelectionChangedEventArgs e);
	public class DXTabControl : TabControl {
		public new event TabControlSelectionChangedEventHandler SelectionChanged;
		protected override void OnSelectionChanged(SelectionChangedEventArgs e) {
			base.OnSelectionChanged(e);
			if (SelectionChanged != null)
				SelectionChanged(this, new TabControlSelectionChangedEventArgs(SelectedIndex));
		}
	}
	public class DXTabItem : TabItem {
	}
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DXToolboxBrowsableAttribute : Attribute {
		public DXToolboxBrowsableAttribute(bool browsable) {
			Browsable = browsable;
		}
		public bool Browsable { get; private set; }
	}
	public class ObjectConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			return value is string ? value : base.ConvertFrom(context, culture, value);
		}
	}
	public class SplitButton : Button {
		public static readonly DependencyProperty GlyphProperty = DependencyProperty.Register("Glyph", typeof(ImageSource), typeof(SplitButton));
		public static readonly DependencyProperty IsPopupOpenProperty = DependencyProperty.Register("IsPopupOpen", typeof(bool), typeof(SplitButton),
			new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		public static readonly DependencyProperty PopupContentProperty = DependencyProperty.Register("PopupContent", typeof(object), typeof(SplitButton));
		static readonly ControlTemplate template = CreateTemplate();
		public SplitButton() {
			Template = template;
		}
		public ImageSource Glyph {
			get { return (ImageSource)GetValue(GlyphProperty); }
			set { SetValue(GlyphProperty, value); }
		}
		public bool IsPopupOpen {
			get { return (bool)GetValue(IsPopupOpenProperty); }
			set { SetValue(IsPopupOpenProperty, value); }
		}
		public object PopupContent {
			get { return GetValue(PopupContentProperty); }
			set { SetValue(PopupContentProperty, value); }
		}
		static ControlTemplate CreateTemplate() {
			FrameworkElementFactory arrow = new FrameworkElementFactory(typeof(ToggleButton));
			arrow.SetValue(DockPanel.DockProperty, Dock.Right);
			arrow.SetValue(ContentControl.ContentProperty, "\u25BE");
			arrow.SetBinding(ToggleButton.IsCheckedProperty, new Binding("IsPopupOpen") { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
			FrameworkElementFactory popupContent = new FrameworkElementFactory(typeof(ContentPresenter));
			popupContent.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(PopupContentProperty));
			FrameworkElementFactory popupBorder = new FrameworkElementFactory(typeof(Border));
			popupBorder.SetValue(Border.BackgroundProperty, SystemColors.WindowBrush);
			popupBorder.SetValue(Border.BorderBrushProperty, SystemColors.ActiveBorderBrush);
			popupBorder.SetValue(Border.BorderThicknessProperty, new Thickness(1));
			popupBorder.AppendChild(popupContent);
			FrameworkElementFactory popup = new FrameworkElementFactory(typeof(Popup));
			popup.SetValue(Popup.StaysOpenProperty, false);
			popup.SetBinding(Popup.IsOpenProperty, new Binding("IsPopupOpen") { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
			popup.AppendChild(popupBorder);
			FrameworkElementFactory glyph = new FrameworkElementFactory(typeof(Image));
			glyph.SetValue(Image.SourceProperty, new TemplateBindingExtension(GlyphProperty));
			glyph.SetValue(Image.StretchProperty, Stretch.None);
			FrameworkElementFactory content = new FrameworkElementFactory(typeof(ContentPresenter));
			content.SetValue(FrameworkElement.MarginProperty, new Thickness(4, 0, 4, 0));
			content.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
			FrameworkElementFactory panel = new FrameworkElementFactory(typeof(DockPanel));
			panel.AppendChild(popup);
			panel.AppendChild(arrow);
			panel.AppendChild(glyph);
			panel.AppendChild(content);
			FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
			border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
			border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
			border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
			border.AppendChild(panel);
			return new ControlTemplate(typeof(SplitButton)) { VisualTree = border };
		}
	}
	public abstract class StringIdConverter<T> : IValueConverter where T : struct {
		protected abstract XtraLocalizer<T> Localizer { get; }
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			return value is T ? Localizer.GetLocalizedString((T)value) : value;
		}
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			throw new NotSupportedException();
		}
	}
	/// <summary>
	/// This stub is abstract: a subclass supplies the SVG as a stream, which is disposed once read.
	/// The framework's extension instead loads the image from the Uri set on it.
	/// </summary>
	public abstract class SvgImageSourceExtension : MarkupExtension {
		protected abstract Stream CreateSvgStream(IServiceProvider serviceProvider);
		public override object ProvideValue(IServiceProvider serviceProvider) {
			using (Stream stream = CreateSvgStream(serviceProvider))
				return stream != null ? WpfSvgRenderer.CreateImageSource(stream) : null;
		}
	}
}
