/* Stand-in for the engine's office helpers: unit conversion, the chunked list of the layout, the layout's
   pages, print bricks and their XAML exporters, and the bar item contracts. */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Office.Utils {
	public static class Units {
		public const float DocumentsPerInch = 300f;
		public static float PointsToDocumentsF(float value) {
			return value * DocumentsPerInch / 72f;
		}
		public static float DocumentsToPixelsF(float value, float dpi) {
			return value * dpi / DocumentsPerInch;
		}
	}
	public class ChunkedList<T> : IEnumerable<T> {
		const int chunkSize = 256;
		readonly List<List<T>> chunks = new List<List<T>>();
		public int Count { get; private set; }
		public T this[int index] { get { return chunks[index / chunkSize][index % chunkSize]; } }
		public void Add(T item) {
			if (Count % chunkSize == 0)
				chunks.Add(new List<T>(chunkSize));
			chunks[chunks.Count - 1].Add(item);
			Count++;
		}
		public void Clear() {
			chunks.Clear();
			Count = 0;
		}
		public IEnumerator<T> GetEnumerator() {
			foreach (List<T> chunk in chunks)
				foreach (T item in chunk)
					yield return item;
		}
		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}
}
namespace DevExpress.SyvoRia.Layout {
	using DevExpress.Office.Utils;
	using DevExpress.SyvoRia.Model;
	public class Page {
		public Page(InternalSheetBase sheet, Rectangle bounds) {
			Sheet = sheet;
			Bounds = bounds;
		}
		public InternalSheetBase Sheet { get; private set; }
		public Rectangle Bounds { get; private set; }
	}
	public class DocumentLayout {
		readonly ChunkedList<Page> pages = new ChunkedList<Page>();
		public DocumentLayout(DocumentModel documentModel) {
			DocumentModel = documentModel;
		}
		public DocumentModel DocumentModel { get; private set; }
		public ChunkedList<Page> Pages { get { return pages; } }
	}
}
namespace DevExpress.Office.Internal {
	public interface IEditValueBarItem {
		object EditValue { get; set; }
	}
	public interface IOfficeScrollbar {
		int ViewportSize { get; set; }
	}
}
namespace DevExpress.Office.Printing {
	public class OfficeRectBrick {
		public OfficeRectBrick(Rectangle bounds, Color backColor) {
			Bounds = bounds;
			BackColor = backColor;
		}
		public Rectangle Bounds { get; private set; }
		public Color BackColor { get; private set; }
	}
	public class OfficeRectBrickXamlExporter {
		public string Export(OfficeRectBrick brick) {
			Rectangle r = brick.Bounds;
			Color c = brick.BackColor;
			return string.Format("<Rectangle Canvas.Left=\"{0}\" Canvas.Top=\"{1}\" Width=\"{2}\" Height=\"{3}\" Fill=\"#{4:X2}{5:X2}{6:X2}{7:X2}\" />", r.X, r.Y, r.Width, r.Height, c.A, c.R, c.G, c.B);
		}
	}
}
namespace DevExpress.XtraPrinting.XamlExport {
	public static class BrickXamlExporterFactory {
		static readonly Dictionary<Type, Type> exporters = new Dictionary<Type, Type>();
		public static void RegisterExporter(Type brickType, Type exporterType) {
			exporters[brickType] = exporterType;
		}
		public static object CreateExporter(Type brickType) {
			Type exporterType;
			return exporters.TryGetValue(brickType, out exporterType) ? Activator.CreateInstance(exporterType) : null;
		}
	}
}
