/*
 * Internal interface exposing one readable and writable DateTime value.
 */
using System;
namespace DevExpress.Garsator.Spreadsheet.Internal {
	interface IDateTimeProvider {
		DateTime DateTime { get; set; }
	}
}
