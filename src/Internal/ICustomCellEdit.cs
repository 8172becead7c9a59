/*
 * Internal interface with one parameterless void method for implementers to supply.
 */
namespace DevExpress.Garsator.Spreadsheet.Internal {
	interface ICustomCellEdit {
		void EnsureActualEditValue();
	}
}
