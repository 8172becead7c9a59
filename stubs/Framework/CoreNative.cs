/* Stand-in for the framework's native helpers (DevExpress.Garsator.Core.Native): visual-tree walking,
 * image conversion, screen scale and a plain SVG renderer. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using System.Xml.Linq;
using DevExpress.Utils.Svg;

namespace DevExpress.Garsator.Core.Native {
	public class VisualTreeEnumerator : IEnumerator<DependencyObject> {
		readonly DependencyObject root;
		readonly Stack<DependencyObject> stack = new Stack<DependencyObject>();
		public VisualTreeEnumerator(DependencyObject root) {
			this.root = root;
			Reset();
		}
		public DependencyObject Current { get; private set; }
		object IEnumerator.Current { get { return Current; } }
		public bool MoveNext() {
			if (stack.Count == 0) {
				Current = null;
				return false;
			}
			Current = stack.Pop();
			if (Current is Visual || Current is Visual3D)
				for (int i = VisualTreeHelper.GetChildrenCount(Current) - 1; i >= 0; i--)
					stack.Push(VisualTreeHelper.GetChild(Current, i));
			return true;
		}
		public void Reset() {
			stack.Clear();
			stack.Push(root);
			Current = null;
		}
		public void Dispose() {
		}
		internal static IEnumerable<DependencyObject> Enumerate(DependencyObject root) {
			VisualTreeEnumerator en = new VisualTreeEnumerator(root);
			while (en.MoveNext())
				yield return en.Current;
		}
	}
	public static class LayoutHelper {
		public static T FindParentObject<T>(DependencyObject child) where T : class {
			for (DependencyObject element = child; element != null; element = GetParent(element)) {
				T result = element as T;
				if (result != null)
					return result;
			}
			return null;
		}
		public static FrameworkElement FindElementByName(FrameworkElement root, string name) {
			return VisualTreeEnumerator.Enumerate(root).OfType<FrameworkElement>().FirstOrDefault(x => x.Name == name);
		}
		public static FrameworkElement FindElementByType(FrameworkElement root, Type type) {
			return VisualTreeEnumerator.Enumerate(root).OfType<FrameworkElement>().FirstOrDefault(x => type.IsInstanceOfType(x));
		}
		internal static DependencyObject GetParent(DependencyObject element) {
			DependencyObject parent = element is Visual || element is Visual3D ? VisualTreeHelper.GetParent(element) : null;
			return parent ?? LogicalTreeHelper.GetParent(element);
		}
	}
	public static class DependencyObjectExtensions {
		public static T FindElementByTypeInParents<T>(this DependencyObject element, DependencyObject stopElement) where T : class {
			for (DependencyObject parent = element; parent != null && parent != stopElement; parent = LayoutHelper.GetParent(parent)) {
				T result = parent as T;
				if (result != null)
					return result;
			}
			return null;
		}
		public static IEnumerable<DependencyObject> VisualChildren(this DependencyObject element, bool includeSelf) {
			return VisualTreeEnumerator.Enumerate(element).Skip(includeSelf ? 0 : 1);
		}
	}
	public static class ImageHelper {
		public static Image CreatePlatformImage(System.Drawing.Image image) {
			Image result = new Image();
			if (image == null)
				return result;
			MemoryStream stream = new MemoryStream();
			image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			stream.Position = 0;
			BitmapImage source = new BitmapImage();
			source.BeginInit();
			source.CacheOption = BitmapCacheOption.OnLoad;
			source.StreamSource = stream;
			source.EndInit();
			source.Freeze();
			result.Source = source;
			return result;
		}
	}
	public static class ScreenHelper {
		public static double ScaleX {
			get {
				using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
					return graphics.DpiX / 96d;
			}
		}
	}
	public static class WpfSvgRenderer {
		/// <summary>
		/// The palette, state and usePalette arguments are ignored here, whereas the framework's
		/// renderer recolours the image from the palette for the given state.
		/// </summary>
		public static ImageSource CreateImageSource(SvgImage image, Size size, object palette, object state, bool usePalette) {
			// The engine's SvgImage carries only its size, so the drawing is an empty area of that size.
			return new DrawingImage(new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(size))));
		}
		/// <summary>
		/// Unlike the framework's renderer, this one draws only the fill of path, polygon, rect,
		/// circle and ellipse elements. It ignores strokes, transforms and fills inherited from
		/// parent groups, and black stands in for any unset fill.
		/// </summary>
		internal static ImageSource CreateImageSource(Stream stream) {
			XElement svg = XDocument.Load(stream).Root;
			DrawingGroup drawing = new DrawingGroup();
			string viewBox = (string)svg.Attribute("viewBox");
			if (viewBox != null)
				drawing.Children.Add(new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(Rect.Parse(viewBox.Trim().Replace(' ', ',')))));
			foreach (XElement element in svg.Descendants()) {
				Geometry geometry = CreateGeometry(element);
				if (geometry != null)
					drawing.Children.Add(new GeometryDrawing(GetFill(element), null, geometry));
			}
			return new DrawingImage(drawing);
		}
		static Geometry CreateGeometry(XElement element) {
			switch (element.Name.LocalName) {
				case "path":
					return Geometry.Parse("F1 " + (string)element.Attribute("d"));
				case "polygon":
					return Geometry.Parse("F1 M" + (string)element.Attribute("points") + "Z");
				case "rect":
					return new RectangleGeometry(new Rect(GetDouble(element, "x"), GetDouble(element, "y"), GetDouble(element, "width"), GetDouble(element, "height")));
				case "circle":
					return new EllipseGeometry(new Point(GetDouble(element, "cx"), GetDouble(element, "cy")), GetDouble(element, "r"), GetDouble(element, "r"));
				case "ellipse":
					return new EllipseGeometry(new Point(GetDouble(element, "cx"), GetDouble(element, "cy")), GetDouble(element, "rx"), GetDouble(element, "ry"));
			}
			return null;
		}
		static double GetDouble(XElement element, string name) {
			string value = (string)element.Attribute(name);
			return value != null ? double.Parse(value, CultureInfo.InvariantCulture) : 0d;
		}
		static Brush GetFill(XElement element) {
			string fill = (string)element.Attribute("fill");
			string style = (string)element.Attribute("style");
			if (fill == null && style != null)
				fill = style.Split(';').Select(x => x.Split(':')).Where(x => x.Length == 2 && x[0].Trim() == "fill").Select(x => x[1].Trim()).FirstOrDefault();
			if (fill == "none")
				return null;
			return fill != null ? (Brush)new BrushConverter().ConvertFromInvariantString(fill) : Brushes.Black;
		}
	}
}
