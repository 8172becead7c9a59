/*
 * Holds one link target's name together with the defined names and cell references collected under
 * it, in the order they were added.
 */
using System.Collections.Generic;

namespace DevExpress.Garsator.Spreadsheet.Forms {
	public class Bookmark {
		public Bookmark(string name) {
			Name = name;
			DefinedNames = new List<string>();
			CellReferences = new List<string>();
		}
		public string Name { get; private set; }
		public List<string> DefinedNames { get; private set; }
		public List<string> CellReferences { get; private set; }
		/// <summary>
		/// Duplicates and nulls are appended as given.
		/// </summary>
		public void AddDefinedName(string name) {
			DefinedNames.Add(name);
		}
		public void AddCellReference(string name) {
			CellReferences.Add(name);
		}
	}
}
