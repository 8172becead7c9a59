/* Stand-in for the engine's pivot tables: the cache with its source, fields and calculated items, the table's
   fields and data fields with their settings, transactions that a dialog commits or rolls back, and the model
   commands that add, change, move and remove calculated fields and items; the number format command shows the
   Number page of Format Cells and keeps the index of the format code chosen there on OK. */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.SyvoRia.Model {
	public interface IErrorHandler {
		void HandleError(string message);
	}
	[Flags]
	public enum PivotCacheGroupValuesBy {
		None = 0,
		Seconds = 1,
		Minutes = 2,
		Hours = 4,
		Days = 8,
		Months = 16,
		Quarters = 32,
		Years = 64
	}
	public class PivotCacheSharedItems {
		readonly List<string> items = new List<string>();
		public bool ContainsSemiMixedTypes { get; set; }
		public List<string> Items { get { return items; } }
	}
	public interface IPivotCacheField {
		string Name { get; }
		string Formula { get; }
		PivotCacheSharedItems SharedItems { get; }
	}
	public class PivotCacheField : IPivotCacheField {
		readonly PivotCacheSharedItems sharedItems = new PivotCacheSharedItems();
		public PivotCacheField(string name, string formula) {
			Name = name;
			Formula = formula;
		}
		public string Name { get; set; }
		public string Formula { get; set; }
		public bool IsCalculated { get { return !string.IsNullOrEmpty(Formula); } }
		public PivotCacheSharedItems SharedItems { get { return sharedItems; } }
	}
	public class PivotCalculatedItem {
		public PivotCalculatedItem(int fieldIndex, string name, string formula) {
			FieldIndex = fieldIndex;
			Name = name;
			Formula = formula;
		}
		public int FieldIndex { get; internal set; }
		public string Name { get; private set; }
		public string Formula { get; set; }
	}
	public class PivotCache {
		readonly List<IPivotCacheField> cacheFields = new List<IPivotCacheField>();
		readonly List<PivotCalculatedItem> calculatedItems = new List<PivotCalculatedItem>();
		public IList<IPivotCacheField> CacheFields { get { return cacheFields; } }
		public IList<PivotCalculatedItem> CalculatedItems { get { return calculatedItems; } }
		internal readonly List<PivotTable> Tables = new List<PivotTable>();
		public CellRange SourceRange { get; private set; }
		// A field for each column of the source, named by its header cell, with the column's distinct
		// values as its items; the calculated fields follow them. It returns each former field's new index, -1
		// where no field of its name is left; the calculated items follow their fields.
		public int[] SetSource(CellRange range) {
			List<IPivotCacheField> oldFields = new List<IPivotCacheField>(cacheFields);
			List<IPivotCacheField> calculated = cacheFields.FindAll(field => !string.IsNullOrEmpty(field.Formula));
			SourceRange = range;
			cacheFields.Clear();
			for (int column = range.TopLeft.Column; column <= range.BottomRight.Column; column++) {
				ICell header = range.Worksheet.TryGetCell(column, range.TopLeft.Row);
				PivotCacheField field = new PivotCacheField(header != null && !string.IsNullOrEmpty(header.Text) ? header.Text : "Column" + (column - range.TopLeft.Column + 1), null);
				for (int row = range.TopLeft.Row + 1; row <= range.BottomRight.Row; row++) {
					ICell cell = range.Worksheet.TryGetCell(column, row);
					string text = cell != null ? cell.Text : string.Empty;
					if (!field.SharedItems.Items.Contains(text))
						field.SharedItems.Items.Add(text);
				}
				cacheFields.Add(field);
			}
			cacheFields.AddRange(calculated);
			int[] newIndexes = oldFields.ConvertAll(oldField => cacheFields.FindIndex(field => field.Name == oldField.Name)).ToArray();
			calculatedItems.RemoveAll(item => newIndexes[item.FieldIndex] < 0);
			foreach (PivotCalculatedItem item in calculatedItems)
				item.FieldIndex = newIndexes[item.FieldIndex];
			return newIndexes;
		}
	}
	public enum PivotFieldSortType {
		Manual,
		Ascending,
		Descending
	}
	public class PivotFieldFilter {
		public string FilterType { get; set; }
		public int DataFieldIndex { get; set; }
		public string Value { get; set; }
		public string SecondValue { get; set; }
		public bool Top { get; set; }
	}
	public class PivotField {
		public PivotField(int cacheIndex) {
			CacheIndex = cacheIndex;
			SortType = PivotFieldSortType.Ascending;
			SortByDataFieldIndex = -1;
		}
		public int CacheIndex { get; internal set; }
		public string Name { get; set; }
		public int NumberFormatIndex { get; set; }
		public PivotCacheGroupValuesBy GroupBy { get; set; }
		public double GroupStart { get; set; }
		public double GroupEnd { get; set; }
		public double GroupInterval { get; set; }
		public PivotFieldSortType SortType { get; set; }
		public int SortByDataFieldIndex { get; set; }
		public bool SortAutomatically { get; set; }
		public PivotFieldFilter Filter { get; set; }
	}
	public class PivotDataField {
		public PivotDataField(int fieldIndex) {
			FieldIndex = fieldIndex;
			BaseField = -1;
		}
		public int FieldIndex { get; internal set; }
		public string Name { get; set; }
		public int Function { get; set; }
		public int ShowDataAs { get; set; }
		public int BaseField { get; set; }
		public int BaseItem { get; set; }
		public int NumberFormatIndex { get; set; }
	}
	public class PivotTable : TableBase {
		readonly PivotCache cache;
		readonly List<PivotField> fields = new List<PivotField>();
		readonly List<PivotDataField> dataFields = new List<PivotDataField>();
		public PivotTable(string name, CellRange range, PivotCache cache)
			: base(name, range) {
			this.cache = cache;
			cache.Tables.Add(this);
			for (int i = 0; i < cache.CacheFields.Count; i++)
				fields.Add(new PivotField(i));
		}
		public PivotCache Cache { get { return cache; } }
		public IList<PivotField> Fields { get { return fields; } }
		public IList<PivotDataField> DataFields { get { return dataFields; } }
		public bool PageOverThenDown { get; set; }
		public int MissingItemsLimit { get; set; }
		// The fields whose source columns are still there, by name, keep their settings, and so do the data
		// fields on them.
		public void SetDataSource(CellRange range) {
			int[] newIndexes = cache.SetSource(range);
			PivotField[] keptFields = new PivotField[cache.CacheFields.Count];
			for (int i = 0; i < fields.Count && i < newIndexes.Length; i++)
				if (newIndexes[i] >= 0) {
					keptFields[newIndexes[i]] = fields[i];
					fields[i].CacheIndex = newIndexes[i];
				}
			List<PivotDataField> oldDataFields = new List<PivotDataField>(dataFields);
			fields.Clear();
			for (int i = 0; i < keptFields.Length; i++)
				fields.Add(keptFields[i] ?? new PivotField(i));
			dataFields.RemoveAll(dataField => dataField.FieldIndex >= newIndexes.Length || newIndexes[dataField.FieldIndex] < 0);
			foreach (PivotDataField dataField in dataFields) {
				dataField.FieldIndex = newIndexes[dataField.FieldIndex];
				dataField.BaseField = dataField.BaseField >= 0 && dataField.BaseField < newIndexes.Length ? newIndexes[dataField.BaseField] : -1;
			}
			foreach (PivotField field in fields)
				if (field.SortByDataFieldIndex >= 0 && field.SortByDataFieldIndex < oldDataFields.Count)
					field.SortByDataFieldIndex = dataFields.IndexOf(oldDataFields[field.SortByDataFieldIndex]);
			ResizeRange();
		}
		// A column of its range for each field, a row for each row of the source (of whole columns, those in use).
		internal void ResizeRange() {
			CellPosition topLeft = Range.TopLeft;
			CellRange source = cache.SourceRange.Worksheet.GetUsedPart(cache.SourceRange);
			Range = new CellRange(Range.Worksheet, topLeft, new CellPosition(topLeft.Column + fields.Count - 1, topLeft.Row + source.BottomRight.Row - source.TopLeft.Row));
		}
		internal void RemoveField(int index) {
			fields.RemoveAt(index);
			dataFields.RemoveAll(dataField => dataField.FieldIndex == index);
			foreach (PivotDataField dataField in dataFields)
				if (dataField.FieldIndex > index)
					dataField.FieldIndex--;
			ResizeRange();
		}
		#region Transaction
		public IErrorHandler TransactionErrorHandler { get; private set; }
		TransactionState transactionState;
		public void BeginTransaction(IErrorHandler errorHandler) {
			TransactionErrorHandler = errorHandler;
			transactionState = new TransactionState(this);
		}
		public void CommitTransaction() {
			transactionState = null;
			TransactionErrorHandler = null;
		}
		public void RollbackTransaction() {
			if (transactionState != null)
				transactionState.Restore(this);
			CommitTransaction();
		}
		// What a transaction can change: the cache fields and calculated items with their formulas,
		// the table's fields, which its range follows, and data fields.
		sealed class TransactionState {
			readonly List<IPivotCacheField> cacheFields;
			readonly List<string> fieldFormulas;
			readonly List<PivotCalculatedItem> calculatedItems;
			readonly List<string> itemFormulas;
			readonly List<PivotField> fields;
			readonly List<PivotDataField> dataFields;
			readonly List<int> dataFieldIndexes;
			public TransactionState(PivotTable table) {
				cacheFields = new List<IPivotCacheField>(table.cache.CacheFields);
				fieldFormulas = cacheFields.ConvertAll(field => field.Formula);
				calculatedItems = new List<PivotCalculatedItem>(table.cache.CalculatedItems);
				itemFormulas = calculatedItems.ConvertAll(item => item.Formula);
				fields = new List<PivotField>(table.fields);
				dataFields = new List<PivotDataField>(table.dataFields);
				dataFieldIndexes = dataFields.ConvertAll(dataField => dataField.FieldIndex);
			}
			public void Restore(PivotTable table) {
				Replace(table.cache.CacheFields, cacheFields);
				for (int i = 0; i < cacheFields.Count; i++) {
					PivotCacheField field = cacheFields[i] as PivotCacheField;
					if (field != null)
						field.Formula = fieldFormulas[i];
				}
				Replace(table.cache.CalculatedItems, calculatedItems);
				for (int i = 0; i < calculatedItems.Count; i++)
					calculatedItems[i].Formula = itemFormulas[i];
				Replace(table.fields, fields);
				Replace(table.dataFields, dataFields);
				for (int i = 0; i < dataFields.Count; i++)
					dataFields[i].FieldIndex = dataFieldIndexes[i];
				table.ResizeRange();
			}
			static void Replace<T>(IList<T> target, List<T> items) {
				target.Clear();
				foreach (T item in items)
					target.Add(item);
			}
		}
		#endregion
		public void AddDataField(int fieldIndex, IErrorHandler errorHandler) {
			if (fieldIndex < 0 || fieldIndex >= fields.Count) {
				errorHandler.HandleError("The field does not exist.");
				return;
			}
			dataFields.Add(new PivotDataField(fieldIndex));
		}
	}
	public abstract class PivotModelCommand {
		readonly IErrorHandler errorHandler;
		protected PivotModelCommand(IErrorHandler errorHandler) {
			this.errorHandler = errorHandler;
		}
		public bool Execute() {
			if (!CanExecute())
				return false;
			ExecuteCore();
			return true;
		}
		// Whether its values are valid; the error handler is told what is wrong.
		public bool CanExecute() {
			string error = Validate();
			if (error != null && errorHandler != null)
				errorHandler.HandleError(error);
			return error == null;
		}
		protected abstract string Validate();
		protected abstract void ExecuteCore();
		protected static string ValidateFormula(string formula) {
			return string.IsNullOrWhiteSpace(formula) || formula.Trim() == "=" ? "The formula is empty." : null;
		}
		protected static string ValidateIndex(int index, int count) {
			return index < 0 || index >= count ? "The item does not exist." : null;
		}
	}
	public class PivotAddCalculatedFieldCommand : PivotModelCommand {
		readonly PivotTable pivotTable;
		readonly string name;
		readonly string formula;
		public PivotAddCalculatedFieldCommand(PivotTable pivotTable, string name, string formula, IErrorHandler errorHandler)
			: base(errorHandler) {
			this.pivotTable = pivotTable;
			this.name = name;
			this.formula = formula;
		}
		protected override string Validate() {
			if (string.IsNullOrWhiteSpace(name))
				return "The field name is empty.";
			foreach (IPivotCacheField field in pivotTable.Cache.CacheFields)
				if (string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase))
					return "A field with this name already exists.";
			return ValidateFormula(formula);
		}
		protected override void ExecuteCore() {
			pivotTable.Cache.CacheFields.Add(new PivotCacheField(name, formula));
			pivotTable.Fields.Add(new PivotField(pivotTable.Cache.CacheFields.Count - 1));
			pivotTable.ResizeRange();
		}
	}
	public class PivotUpdateCalculatedFieldExpressionCommand : PivotModelCommand {
		readonly PivotTable pivotTable;
		readonly int fieldIndex;
		readonly string formula;
		public PivotUpdateCalculatedFieldExpressionCommand(PivotTable pivotTable, int fieldIndex, string formula, IErrorHandler errorHandler)
			: base(errorHandler) {
			this.pivotTable = pivotTable;
			this.fieldIndex = fieldIndex;
			this.formula = formula;
		}
		protected override string Validate() {
			return ValidateIndex(fieldIndex, pivotTable.Cache.CacheFields.Count) ?? ValidateFormula(formula);
		}
		protected override void ExecuteCore() {
			((PivotCacheField)pivotTable.Cache.CacheFields[fieldIndex]).Formula = formula;
		}
	}
	public class PivotRemoveCalculatedFieldCommand : PivotModelCommand {
		readonly PivotCache cache;
		readonly int fieldIndex;
		public PivotRemoveCalculatedFieldCommand(PivotCache cache, int fieldIndex, IErrorHandler errorHandler)
			: base(errorHandler) {
			this.cache = cache;
			this.fieldIndex = fieldIndex;
		}
		protected override string Validate() {
			return ValidateIndex(fieldIndex, cache.CacheFields.Count);
		}
		protected override void ExecuteCore() {
			cache.CacheFields.RemoveAt(fieldIndex);
			foreach (PivotTable table in cache.Tables)
				table.RemoveField(fieldIndex);
		}
	}
	public class PivotAddCalculatedItemCommand : PivotModelCommand {
		readonly PivotTable pivotTable;
		readonly int fieldIndex;
		readonly string name;
		readonly string formula;
		public PivotAddCalculatedItemCommand(PivotTable pivotTable, int fieldIndex, string name, string formula, IErrorHandler errorHandler)
			: base(errorHandler) {
			this.pivotTable = pivotTable;
			this.fieldIndex = fieldIndex;
			this.name = name;
			this.formula = formula;
		}
		// The name is new among the field's items and calculated items.
		protected override string Validate() {
			string error = ValidateIndex(fieldIndex, pivotTable.Cache.CacheFields.Count);
			if (error != null)
				return error;
			if (string.IsNullOrWhiteSpace(name))
				return "The item name is empty.";
			foreach (string item in pivotTable.Cache.CacheFields[fieldIndex].SharedItems.Items)
				if (string.Equals(item, name, StringComparison.OrdinalIgnoreCase))
					return "An item with this name already exists.";
			foreach (PivotCalculatedItem item in pivotTable.Cache.CalculatedItems)
				if (item.FieldIndex == fieldIndex && string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
					return "An item with this name already exists.";
			return ValidateFormula(formula);
		}
		protected override void ExecuteCore() {
			pivotTable.Cache.CalculatedItems.Add(new PivotCalculatedItem(fieldIndex, name, formula));
		}
	}
	public class PivotUpdateCalculatedItemCommand : PivotModelCommand {
		readonly PivotTable pivotTable;
		readonly int itemIndex;
		readonly string formula;
		public PivotUpdateCalculatedItemCommand(PivotTable pivotTable, int itemIndex, string formula, IErrorHandler errorHandler)
			: base(errorHandler) {
			this.pivotTable = pivotTable;
			this.itemIndex = itemIndex;
			this.formula = formula;
		}
		protected override string Validate() {
			return ValidateIndex(itemIndex, pivotTable.Cache.CalculatedItems.Count) ?? ValidateFormula(formula);
		}
		protected override void ExecuteCore() {
			pivotTable.Cache.CalculatedItems[itemIndex].Formula = formula;
		}
	}
	public class PivotRemoveCalculatedItemCommand : PivotModelCommand {
		readonly PivotCache cache;
		readonly int itemIndex;
		public PivotRemoveCalculatedItemCommand(PivotCache cache, int itemIndex, IErrorHandler errorHandler)
			: base(errorHandler) {
			this.cache = cache;
			this.itemIndex = itemIndex;
		}
		protected override string Validate() {
			return ValidateIndex(itemIndex, cache.CalculatedItems.Count);
		}
		protected override void ExecuteCore() {
			cache.CalculatedItems.RemoveAt(itemIndex);
		}
	}
	public class PivotMoveCalculatedItemCommand : PivotModelCommand {
		readonly PivotCache cache;
		readonly int itemIndex;
		readonly int offset;
		public PivotMoveCalculatedItemCommand(PivotCache cache, int itemIndex, int offset, IErrorHandler errorHandler)
			: base(errorHandler) {
			this.cache = cache;
			this.itemIndex = itemIndex;
			this.offset = offset;
		}
		protected override string Validate() {
			return ValidateIndex(itemIndex, cache.CalculatedItems.Count) ?? ValidateIndex(itemIndex + offset, cache.CalculatedItems.Count);
		}
		protected override void ExecuteCore() {
			PivotCalculatedItem item = cache.CalculatedItems[itemIndex];
			cache.CalculatedItems.RemoveAt(itemIndex);
			cache.CalculatedItems.Insert(itemIndex + offset, item);
		}
	}
}
namespace DevExpress.SyvoRia.Commands {
	using DevExpress.SyvoRia.Forms;
	using DevExpress.Utils.Commands;
	public class PivotTableNumberFormatCommand : SpreadsheetCommand {
		public PivotTableNumberFormatCommand(ISpreadsheetControl control, int numberFormatIndex)
			: base(control, SpreadsheetCommandId.FormatCellsNumber) {
			NumberFormatIndex = numberFormatIndex;
		}
		public int NumberFormatIndex { get; set; }
		protected override void ExecuteCore(ICommandUIState state) {
			PivotTableNumberFormatViewModel viewModel = new PivotTableNumberFormatViewModel(Control, NumberFormatIndex);
			if (Control.ShowPivotTableNumberFormatForm(viewModel)) {
				viewModel.ApplyChanges();
				NumberFormatIndex = viewModel.NumberFormatIndex;
			}
		}
	}
}
