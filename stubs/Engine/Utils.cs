/* Stand-in for the engine's small utilities: color helpers, the SVG image a command carries, and the
   type converter for bar items' edit values. */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils {
	public static class DXColor {
		public static Color Empty { get { return Color.Empty; } }
		public static Color Black { get { return Color.Black; } }
		public static bool IsEmpty(Color color) {
			return color.IsEmpty;
		}
		public static bool IsTransparentOrEmpty(Color color) {
			return color.IsEmpty || color.A == 0;
		}
	}
}
namespace DevExpress.Utils.Svg {
	public class SvgImage {
		public SvgImage(double width, double height, string markup) {
			Width = width;
			Height = height;
			Markup = markup;
		}
		public double Width { get; private set; }
		public double Height { get; private set; }
		public string Markup { get; private set; }
		public override string ToString() {
			return Markup;
		}
	}
}
namespace DevExpress.Utils.Serializing.Helpers {
	public class ObjectConverter : TypeConverter {
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
			return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
		}
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
			return value is string ? value : base.ConvertFrom(context, culture, value);
		}
	}
}
