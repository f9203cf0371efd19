/*
 * Runs a search-and-replace over grid cells. ReplaceInRows picks the rows, ReplaceInRow walks the
 * given field names, and TryReplaceInCell rewrites one cell's display text and writes the result
 * back. The returned count is the number of cells whose text actually changed. A failed write
 * marks the column with an error and aborts the whole run with an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using Garvanix.Extensions;

namespace DevExpress.Legacy.Extensions.Win.Grid.SearchNReplace
{
	public static class GridViewSearchNReplaceHelper
	{
		#region Утилитные 

		static int TryReplaceInCell(GridView iGridView, int iRowHandle, string iFieldName, SearchNReplaceParams iParams)
		{
			// It works on the display text rather than the raw value, so the new text must convert
			// back to the column type when it is written.
			var oldValue = iGridView.GetRowCellDisplayText(iRowHandle, iFieldName);
			var newValue = SearchNReplaceHelper.Replace(oldValue, iParams);
			// Unchanged text counts as 0 and skips the write.
			if (oldValue == newValue) 
				return 0;


			try
			{
				iGridView.SetRowCellValue(iRowHandle, iFieldName, newValue);
				return 1;
			}
			catch (Exception iE)
			{
				var column = iGridView.Columns[iFieldName];
				var message
					= ("Ошибка конвертации нового значения=\"{4}\" в тип {2} в ячейке [{0},{1}] " +
					  ". Исходное значение=\"{3}\". " +
					  "\r\nОперация прервана. Рекомендуется сбросить изменения, а также исправить используемый набор колонок и другие параметры операции.").Fmt(
						  iRowHandle,
						  iFieldName,
						  column.ColumnType,
						  oldValue,
						  newValue);
				iGridView.SetColumnError(column, message);
				throw new Exception(message, iE);
			}
		}

		/// <summary>
		/// Возвращает количество обработанных ячеек
		/// </summary>
		static int ReplaceInRow(this GridView iGridView, int iRowHandle, FieldsSearchNReplaceParams iParams)
		{
			return iParams.FieldNames.Sum(iFieldName => TryReplaceInCell(iGridView, iRowHandle, iFieldName, iParams));
		}

		#endregion

		/// <summary>
		/// НЕ МОЖЕТ изменить параметр SearchOnlySelectedRows
		/// </summary>
		public static int ReplaceInRows(this GridView iGridView, GridSearchNReplaceParams iParams)
		{
			// A null or empty search text replaces nothing and returns 0.
			if (iParams.Source.IsNullOrEmpty())
				return 0;


			// Subscribes a handler that sets invalid values to ExceptionMode.Ignore; it is added
			// again on every call and is never removed.
			iGridView.InvalidValueException += (s, e) => e.ExceptionMode = ExceptionMode.Ignore;
			// With no field names the list becomes empty, so every row sums to 0.
			if (iParams.FieldNames == null || iParams.FieldNames.IsEmpty())
				iParams.FieldNames = new List<string>();


			// определяем выделенные строки
			var rows = iParams.RowHandles;
			// Without given handles, visible row indexes 0 to RowCount-1 are turned into row
			// handles; SearchOnlySelectedRows is not read here.
			if (rows == null || rows.IsEmpty())
			{
				rows = new List<int>();
				for (int i = 0; i < iGridView.RowCount; i++)
					rows.Add(iGridView.GetVisibleRowHandle(i));
			}

			// обрабатываем выделенные строки
			return rows.Sum(iRowHandle => iGridView.ReplaceInRow(iRowHandle, iParams));
		}
	}
}
