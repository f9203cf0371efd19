using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Data.Common;
using System.Text.RegularExpressions;
using System.Text;
using System.Globalization;
using System.IO;
using Garvanix.Extensions;
using Garvanix.Idioms.OptionalValues;




namespace JalviRa.Helpers
{




	/// <summary>
	/// Класс, облегчающий работу с DataSet
	/// </summary>
	public static class DataHelper
	{
		/// <summary>
		/// Сравнивает массив объектов
		/// </summary>
		private class ObjectArrayComparer : IEqualityComparer<object[]>
		{
			/// <summary>
			/// Arrays are equal when they have the same length and each pair of elements is equal
			/// by Equals, with null matching only null. Boxed values compare by value, so boxed 5
			/// equals boxed 5, but int 5 and long 5 differ.
			/// </summary>
			public bool Equals(object[] x, object[] y)
			{
				if (x == null && y == null)
					return true;
				if (x == null || y == null)
					return false;
				if (x.Length != y.Length)
					return false;
				for (int i = 0; i < x.Length; i++)
				{
					if (x[i] == null && y[i] == null)
						continue;
					if (x[i] == null || y[i] == null)
						return false;
					if (!x[i].Equals(y[i]))
						return false;
				}

				return true;
			}

			public int GetHashCode(object[] obj)
			{
				var result = 0;
				if (obj != null)
				{
					// The length is mixed in first, so an empty array hashes to 0 and a single
					// null element gives 17*17=289. Null elements still shift the hash by one step
					// of 17.
					result = result * 17 + obj.Length;
					foreach (var o in obj)
					{
						result = result * 17;
						if (o != null)
							result += o.GetHashCode();
					}
				}

				return result;
			}
		}

		#region Кэширование индексов строк
		private class TableAndFieldsComparer : IEqualityComparer<Tuple<DataTable, string[]>>
		{
			public bool Equals(Tuple<DataTable, string[]> x, Tuple<DataTable, string[]> y)
			{
				// Tables are compared by reference and field names by order, so {"A","B"} and
				// {"B","A"} are different keys. InsertOrUpdateRow sorts names for that reason.
				return x.Item1 == y.Item1 && x.Item2.SequenceEqual(y.Item2);
			}


			public int GetHashCode(Tuple<DataTable, string[]> obj)
			{
				// The hash uses only the table and the number of fields. Same-length name lists on
				// one table fall into one bucket and are told apart by Equals.
				return obj.Item1.GetHashCode() ^ obj.Item2.Length;
			}
		}

		/// <summary>
		/// Для быстрой проверки – есть ли уже в DataTable строка с таким же значением ключа (составного), создается мапа, 
		/// вида: словарь  ключ=объект[] (реальные значения ключей), значение = индекс строки в DataTable;
		/// Кэш сбрасывается, если меняются (или добавляются/сносятся) строки
		/// </summary>
		private static IDictionary<
				Tuple<DataTable, string[]>, // Таблица + имена ключевых полей,
				IDictionary<object[], int>  // Словарь: реальные значения ключевых полей --> индекс строки в таблице
				> _realKeysIndexes;

		/// <summary>
		/// Для быстрой проверки есть ли по заданному составу полей в DataTable строка с таким же значением ключа (составного), создается мапа, 
		/// вида: словарь  ключ=объект[] (полей на которые указали), значение = индекс строки в DataTable;
		/// Кэш сбрасывается, если меняются (или добавляются/сносятся) строки
		/// </summary>
		private static IDictionary<
				Tuple<DataTable, string[]>, // Таблица + имена ключевых полей,
				IDictionary<object[], int>  // Словарь: значения ключевых полей --> индекс строки в таблице
				> _customKeysindexes;

		#endregion

		static DataHelper()
		{
			_realKeysIndexes = new Dictionary<Tuple<DataTable, string[]>, IDictionary<object[], int>>(new TableAndFieldsComparer());
			_customKeysindexes = new Dictionary<Tuple<DataTable, string[]>, IDictionary<object[], int>>(new TableAndFieldsComparer());

			// The separator is captured from the thread culture that runs the static constructor.
			// GetDouble relies on it matching the culture double.Parse uses at call time.
			DecimalSeparator = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		}

		/// <summary>
		/// Из-за неведомой фигни с обрезанием значений колонки в диап [1753, 9999] - делаем ручное обрезание
		/// http://support.microsoft.com/kb/2546520/en-us
		/// http://msdn.microsoft.com/en-us/library/sky6tqw6%28v=vs.100%29.aspx
		/// </summary>
		private static readonly DateTime SqlServerMinDateTime = new DateTime(1753, 1, 1);

		/// <summary>
		/// Переносим указанные колонки вправо в конец таблицы
		/// </summary>
		public static void SendColumnToRight(this DataTable iTable, params string[] iColumns)
		{

			// Columns are moved in the order given, so that, after each goes to the last slot, they
			// end in the order given. Names not in the table are skipped.
			foreach (var column in iColumns)
			{
				var col = iTable.Columns.Cast<DataColumn>().FirstOrDefault(x => x.ColumnName == column);
				if (col != null)
					col.SetOrdinal(iTable.Columns.Count - 1);
			}
		}

		/// <summary>
		/// Получает значения указанных колонок для указанной строки для вывода эл-та в лог
		/// </summary>
		public static string GetColumnValues(this DataRow row, params string[] iColumns)
		{
			var result = new List<string>();
			foreach (var col in iColumns)
			{
				if (row.Table.Columns.Cast<DataColumn>().All(x => x.ColumnName != col))
					throw new Exception("Не удается получить значение колонки " + col + ", т.к. она не принадлежит таблице " + row.Table.TableName);
				result.Add(string.Format("{0}={1}", col, row[col]));
			}

			return string.Join("  ", result);
		}

		/// <summary>
		/// Получает значения указанных колонок для указанной строки для вывода эл-та в лог
		/// При указании флага - автоматически добавляет PK 
		/// </summary>
		public static string GetColumnValues(this DataRow row, bool iAutoAddPKColumns, params string[] iColumns)
		{
			if (iAutoAddPKColumns)
				return GetColumnValues(row, row.Table.PrimaryKey.Select(x => x.ColumnName).Concat(iColumns).Distinct().ToArray());
			return GetColumnValues(row, iColumns);
		}

		/// <summary>
		/// Получает значения всех колонок для указанной строки для вывода эл-та в лог
		/// </summary>
		public static string GetAllColumnValues(this DataRow row)
		{
			var result = new List<string>();
			foreach (DataColumn col in row.Table.Columns)
			{
				result.Add(string.Format("{0}={1}", col.ColumnName, row[col.ColumnName].ToString()));
			}

			return string.Join("  ", result);
		}

		/// <summary>
		/// Получает значения ключевых колонок для указанной строки для вывода эл-та в лог
		/// </summary>
		public static string GetKeyColumnValues(this DataRow row)
		{
			var result = new List<string>();
			foreach (DataColumn col in row.Table.PrimaryKey)
			{
				result.Add(string.Format("{0}={1}", col.ColumnName, row[col.ColumnName]));
			}

			return "Таблица " + row.Table.TableName + ": " + string.Join(" ", result);
		}

		/// <summary>
		/// Возвращает значение Гуид в верхнем регистре без фигурных скобок
		/// </summary>
		public static string ToStringUpper(this Guid iGuid)
		{
			return iGuid.ToString().ToUpper();
		}

		/// <summary>
		/// Выдает значение поля для заданной строки. На пустых значениях не бросает исключения
		/// </summary>
		public static string GetValue4Row(DataRow iRow, string iColumn)
		{
			if (iRow == null)
				return "";
			return iRow[iColumn].ToString();
		}

		/// <summary>
		/// Выдает значение заданного поля для указанной строки, если ее таблица имеет такой столбец.
		/// Защищает от исключений в случае отсутствия колонки, обращения к null и тд
		/// </summary>
		public static string ForceGetValue4Row(this DataRow iRow, string iColumn)
		{
			if (iRow == null || !iRow.Table.Columns.Contains(iColumn))
				return "";
			return iRow[iColumn].ToString();
		}

		/// <summary>
		/// Получает значение из 1ой строки дочерних записей, по имени отношения, либо возвращает значение по умолчанию
		/// </summary>
		public static string GetFirstValue4Relation(DataRow iSourceRow, string iRelationName, string iResultFieldName)
		{
			if (iSourceRow == null)
				return "";
			var row = iSourceRow.GetChildRows(iRelationName).FirstOrDefault();
			return GetValue4Row(row, iResultFieldName);
		}

		/// <summary>
		/// Получает значение из 1ой строки дочерних записей, по имени отношения, либо возвращает значение по умолчанию
		/// </summary>
		public static string GetFirstValue4Relation(string iDefaultValue, DataRow iSourceRow, string iRelationName, string iResultFieldName)
		{
			if (iSourceRow == null)
				return iDefaultValue;
			var row = iSourceRow.GetChildRows(iRelationName).FirstOrDefault();
			if (row == null)
				return iDefaultValue;
			return GetValue4Row(row, iResultFieldName);
		}

		/// <summary>
		/// Получает значение полей из 1ой строки дочерних записей, по имени отношения
		/// </summary>
		public static string[] GetFirstValues4Relation(DataRow iSourceRow, string iRelationName, params string[] iResultFieldNames)
		{
			if (iSourceRow == null)
				return iResultFieldNames.Select(x => "").ToArray();
			var row = iSourceRow.GetChildRows(iRelationName).FirstOrDefault();
			return iResultFieldNames.Select(x => GetValue4Row(row, x)).ToArray();
		}

		/// <summary>
		/// Создает в DataSet связь DataRelation
		/// </summary>
		public static DataRelation AddRelation(this DataSet ds, string iRelationName, String iParentTable, String[] iParentColumns, String iChildTable, String[] iChildColumns)
		{
			List<DataColumn> parentColumns = new List<DataColumn>();
			List<DataColumn> childColumns = new List<DataColumn>();
			for (int i = 0; i < iParentColumns.Count(); i++)
			{
				parentColumns.Add(ds.Tables[iParentTable].Columns.Cast<DataColumn>().First(x => x.ColumnName == iParentColumns[i]));
				childColumns.Add(ds.Tables[iChildTable].Columns.Cast<DataColumn>().First(x => x.ColumnName == iChildColumns[i]));
			}
			// The relation is added without constraints, so child rows with no parent are allowed.
			// Both arrays must be the same length, and any missing column name makes First throw.
			return ds.Relations.Add(iRelationName, parentColumns.ToArray(), childColumns.ToArray(), false);
		}

		/// <summary>
		/// Выдает колонку с максимальной длиной значения в ячейке. При выборе колонки, указанные в списке исключения - игнорируются
		/// </summary>
		public static DataColumn GetLongestColumn(this DataTable iTable, params DataColumn[] iExcludeColumns)
		{
			//Вычисляем длину каждой колонки как максимальную длину данных ее ячеек
			var longest = iTable.Columns.Cast<DataColumn>().OrderByDescending(col =>
				   iTable.AsEnumerable().Select(row => row[col].ToString().Length).DefaultIfEmpty(0).Max()).ToList();
			// First throws if every column is excluded.
			return longest.First(c => !c.IsIn(iExcludeColumns));
		}

		/// <summary>
		/// Выдает колонку с максимальным размером данных. При выборе колонки, указанные в списке исключения - игнорируются
		/// Если в таблице нет ни одной строки, то вернет первую подходящую колонку
		/// </summary>
		public static DataColumn GetBiggestColumn(this DataTable iTable, params DataColumn[] iExcludeColumns)
		{
			//Вычисляем длину каждой колонки как суммарную длину ее данных всех ячеек ее
			var biggest = iTable.Columns.Cast<DataColumn>().OrderByDescending(col =>
				   iTable.AsEnumerable().Sum(row => row[col].ToString().Length)).ToList().Except(iExcludeColumns);
			//Вернем первую колонку, т.к. ToList делается выше
			return biggest.First();
		}

		/// <summary>
		/// Выдает список колонок по RegExp шаблону. При выборе колонки, указанные в списке исключения - игнорируются
		/// </summary>
		public static List<DataColumn> GetColumnsByRegExp(this DataTable iTable, string iRegexpPattern, params DataColumn[] iExcludeColumns)
		{
			List<DataColumn> result = iTable.Columns.Cast<DataColumn>().Where(col =>
				iTable.AsEnumerable().Any(row => Regex.IsMatch(row[col].ToString(), iRegexpPattern, RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase))).ToList();
			return result.Where(c => !c.IsIn(iExcludeColumns)).ToList();
		}

		/// <summary>
		/// удаляет пробелы перед и позади значения в полях таблицы
		/// </summary>
		/// <param name="iTable">таблица</param>
		/// <param name="colNames">массив имен полей, которые надо обработать</param>
		public static void TrimColumnValues(this DataTable iTable, params string[] colNames)
		{
			foreach (DataRow row in iTable.AsEnumerable())
			{
				foreach (string s in colNames)
				{
					// A non-string column throws only when rows exist. Rows trimmed before the
					// throw keep their new values, but AcceptChanges is not reached.
					if (iTable.Columns[s].DataType != typeof(string))
						throw new Exception("Обрезание пробелов возможно только в строковых полях");

					row[s] = row[s].ToString().Trim();
				}
			}

			// AcceptChanges commits the trimmed values, so they do not show as modified rows.
			iTable.AcceptChanges();
		}

		public static void ToCSV(this DataTable iTable)
		{
			var sb = new StringBuilder();

			var columnNames = iTable.Columns.Cast<DataColumn>().Select(column => column.ColumnName);
			sb.AppendLine(string.Join(",", columnNames));

			foreach (DataRow row in iTable.Rows)
			{
				var fields = row.ItemArray.Select(field => field.ToString());
				sb.AppendLine(string.Join(",", fields));
			}

			File.WriteAllText("test.csv", sb.ToString());
		}

		/// <summary>
		/// Меняет кодировку данных во всех строковых полях таблицы
		/// </summary>
		public static void ChangeCodepage(this DataTable iTable)
		{

			var stringColumns = iTable.Columns.Cast<DataColumn>().Where(x => x.DataType == typeof(string)).ToList();
			foreach (DataRow row in iTable.Rows)
			{
				foreach (DataColumn column in stringColumns)
				{
					if (row.IsNull(column))
						continue;
					// The source encoding is the installed OEM code page, which depends on the
					// machine.
					Encoding w1251 = Encoding.GetEncoding(CultureInfo.InstalledUICulture.TextInfo.OEMCodePage);
					Encoding utf8 = Encoding.UTF8;
					row[column] = utf8.GetString(Encoding.Convert(w1251, utf8, w1251.GetBytes(row.Field<string>(column))));
				}
			}

			iTable.AcceptChanges();
		}

		/// <summary>
		/// Создает или обновляет строку в DataTable (Для типов, полей не требующих соблюдения составного уникального ключа)
		/// </summary>
		/// <typeparam name="T">Тип вставляемой строки наследуемый от <see cref="DataRow"/></typeparam>
		/// <param name="iTable">Таблица для вставки</param>
		/// <param name="iNewRow">Новая строка</param>
		/// <param name="iRewriteExistingData">Флаг обновления данных если существует (если нет - добавляет)</param>
		/// <param name="iKeyFieldNames">Поля ключа</param>
		public static void InsertOrUpdateRow<T>(this DataTable iTable, ref T iNewRow, bool iRewriteExistingData, params string[] iKeyFieldNames)
				where T : DataRow
		{
			// The key names are sorted so that the same set of fields given in any order maps to
			// one cache entry. Key values are then taken in that sorted order.
			iKeyFieldNames = iKeyFieldNames.OrderBy(x => x).ToArray();
			T localNewRow = iNewRow;
			// The primary key names are sorted the same way, and the primary-key cache is looked
			// up with values taken from those columns.
			string[] iTabaleKeyFieldNames = iTable.PrimaryKey.Select(x => x.ColumnName).OrderBy(x => x).ToArray();
			object[] iKeyValues = iKeyFieldNames.Select(x => localNewRow[x]).ToArray();
			object[] iTableKeyValues = iTabaleKeyFieldNames.Select(x => localNewRow[x]).ToArray();

			// Both caches are keyed by table plus sorted field names and are filled from the
			// table's current rows. A cache whose index for these key values no longer points at
			// a row with them (rows deleted, cleared or reordered since) is built again.
			var realKey = Tuple.Create(iTable, iTabaleKeyFieldNames);
			var customKey = Tuple.Create(iTable, iKeyFieldNames);
			DropStaleTableIndexesCache(_realKeysIndexes, realKey, iTableKeyValues);
			DropStaleTableIndexesCache(_customKeysindexes, customKey, iKeyValues);
			var realIndexes = _realKeysIndexes.GetOrAdd(realKey, BuildTableIndexesCache);
			var customIndexes = _customKeysindexes.GetOrAdd(customKey, BuildTableIndexesCache);

			var rIndex = realIndexes.OptionalValue(iTableKeyValues);
			// An empty optional gives null here, so the custom-key cache is consulted only when
			// the primary-key cache has no match.
			DataRow targetRow = iTabaleKeyFieldNames.Length > 0 ? rIndex.Aggregate(x => iTable.Rows[x], () => null) : null;
			if (targetRow == null)
				targetRow = customIndexes.OptionalValue(iKeyValues).Aggregate(x => iTable.Rows[x], () => null);
			if (targetRow == null)
			{
				targetRow = iNewRow;
				iTable.Rows.Add(targetRow);

				// The new row sits at the end of the table, so its index is Count - 1.
				// Dictionary.Add throws if an equal key is already present in either cache.
				if (iTabaleKeyFieldNames.Length > 0)
					realIndexes.Add(iTableKeyValues, iTable.Rows.Count - 1);
				customIndexes.Add(iKeyValues, iTable.Rows.Count - 1);
			}
			else
			{
				if (iRewriteExistingData)
				{
					// Key columns are left untouched, so the matched row keeps its identity. Every
					// other column is copied from the new row.
					var nonKeyFields = iTable.Columns.Cast<DataColumn>().Where(c => !c.ColumnName.IsIn(iKeyFieldNames)).ToList();
					foreach (var column in nonKeyFields)
					{
						targetRow[column] = iNewRow[column];
					}
				}

				// The caller's reference is swapped for the row already in the table, so later
				// edits through it reach the stored row.
				iNewRow = (T)targetRow;
			}
		}

		/// <summary>
		/// Выдает список ошибок в таблицах DataSet
		/// </summary>
		public static List<string> GetDataSetErrors(DataSet iDS)
		{
			var result = new List<string>();
			foreach (DataTable table in iDS.Tables)
			{
				foreach (var error in from x in table.GetErrors() select x.RowError)
				{
					result.Add(error);
				}
			}
			return result;
		}

		/// <summary>
		/// Возвращает словарь вид - Значения ключевых полей --> Номер (индек) строки в DataTable
		/// </summary>
		private static IDictionary<object[], int> BuildTableIndexesCache(Tuple<DataTable, string[]> key)
		{
			Dictionary<object[], int> cache = new Dictionary<object[], int>(new ObjectArrayComparer());
			// With no key fields, as for a table without a primary key, there are no values to look
			// up by, so the cache stays empty.
			if (key.Item2.Length == 0)
				return cache;
			// Each row's position is its index in Rows; rows marked deleted are left out. Two rows
			// with equal key values make Add throw, so the table must already be unique on these
			// fields.
			foreach (var row in key.Item1.Rows.Cast<DataRow>().ZipWithIndex().Where(x => x.Item1.RowState != DataRowState.Deleted))
			{
				var iKeyValues = key.Item2.Select(x => row.Item1[x]).ToArray();
				cache.Add(iKeyValues, row.Item2);
			}
			return cache;
		}

		/// <summary>
		/// Сбрасывает кэш индексов, если строка по индексу из кэша для этих значений ключа уже другая или удалена
		/// </summary>
		private static void DropStaleTableIndexesCache(IDictionary<Tuple<DataTable, string[]>, IDictionary<object[], int>> iCaches, Tuple<DataTable, string[]> iKey, object[] iKeyValues)
		{
			IDictionary<object[], int> cache;
			int index;
			if (!iCaches.TryGetValue(iKey, out cache) || !cache.TryGetValue(iKeyValues, out index))
				return;
			var rows = iKey.Item1.Rows;
			if (index >= rows.Count || rows[index].RowState == DataRowState.Deleted
				|| !new ObjectArrayComparer().Equals(iKey.Item2.Select(x => rows[index][x]).ToArray(), iKeyValues))
				iCaches.Remove(iKey);
		}

		#region DataRow

		/// <summary>
		/// Удаляет дубликаты из таблицы
		/// </summary>
		/// <param name="dTable">Таблица DataTable</param>
		/// <param name="colNames">Массив имен полей для исследования</param>
		public static void RemoveDuplicateRows(this DataTable dTable, string[] colNames)
		{
			// Объект для хранения строк и проверки на уникальность
			Dictionary<object[], DataRow> dRows = new Dictionary<object[], DataRow>(new ObjectArrayComparer());
			foreach (DataRow dRow in dTable.Rows)
			{
				// The key values are read in colNames order. The first row seen for each key is
				// kept and later duplicates are dropped.
				object[] objs = new object[colNames.Length];
				for (int i = 0; i < colNames.Length; i++)
					objs[i] = dRow[colNames[i]];

				if (!dRows.ContainsKey(objs))
					dRows.Add(objs, dRow);
			}

			// Создаем дубликат (пустой - без данных)
			DataTable nTable = dTable.Clone();
			foreach (var item in dRows)
				nTable.ImportRow(item.Value);

			// Добавляем информацию
			dTable.Rows.Clear();
			dTable.AcceptChanges();
			dTable.Merge(nTable);
			dTable.AcceptChanges();
		}


		/// <summary>
		/// Выдает не повторяющиеся строки согласно набору полей-признаков ключа
		/// </summary>
		/// <param name="iRows"></param>
		/// <param name="colNames"></param>
		public static IEnumerable<DataRow> DistinctRows(this DataRow[] iRows, string[] colNames)
		{
			Dictionary<object[], DataRow> dRows = new Dictionary<object[], DataRow>(new ObjectArrayComparer());
			foreach (DataRow dRow in iRows)
			{
				object[] objs = new object[colNames.Length];
				for (int i = 0; i < colNames.Length; i++)
					objs[i] = dRow[colNames[i]];

				if (!dRows.ContainsKey(objs))
					dRows.Add(objs, dRow);
			}

			// Dictionary enumeration order is not guaranteed to follow insertion order.
			return dRows.Select(x => x.Value);
		}

		/// <summary>
		/// Копирует в DataTable
		/// </summary>
		public static DataTable ToDataTable(this IEnumerable<DataRow> iRows)
		{
			if (!iRows.IsEmpty())
				return iRows.CopyToDataTable();
			return new DataTable();
		}

		/// <summary>
		/// Копирует в DataTable
		/// </summary>
		public static DataTable ToDataTable(this DataRow iRow)
		{
			var temp = iRow.ToEnumerable().CopyToDataTable();
			return temp;
		}

		/// <summary>
		/// Фильтрует строки таблицы по заданному предикату
		/// </summary>
		/// <param name="table">Исходная таблица</param>
		/// <param name="predicate">Предикат</param>
		/// <returns></returns>
		public static DataTable FilterByPredicate(this DataTable table, Func<DataRow, bool> predicate)
		{
			DataTable filteredTable = table.Clone();
			foreach (DataRow row in table.Rows)
				if (predicate(row))
					filteredTable.ImportRow(row);

			return filteredTable;
		}

		/// <summary>
		/// Выбор строки по составному ключу, PS: лучше использовать что-то вроде кэша, т.к. сравниваетися по строке, очень медленно идет
		/// </summary>
		/// <param name="table">Таблица - источник</param>
		/// <param name="iKeyColumns">Имена колонок составного ключа</param>
		/// <param name="iKeyValues">Значения колонок составного ключа</param>
		public static DataRow[] FindByCompositeKey(this DataTable table, List<string> iKeyColumns, List<string> iKeyValues)
		{
			if (iKeyColumns.Count != iKeyValues.Count)
				throw new ArgumentException("Кол-во указанных ключевых полей не совпадает с кол-вом переданных значений");

			string iFilter = "";
			// Values are compared as quoted text with ' doubled, and null is treated as an empty
			// string. Two keys give " [A]='x' AND [B]='y' ".
			for (int i = 0; i < iKeyColumns.Count; i++)
				iFilter += string.Format(" [{0}]='{1}' {2}", iKeyColumns[i], (iKeyValues[i] ?? "").Replace("'", "''"), i != iKeyColumns.Count - 1 ? "AND" : "");
			return table.Select(iFilter);
		}

		/// <summary>
		/// Заполняет данные в текущей DataRow из IDataReader
		/// </summary>
		/// <param name="iTargetRow">DataRow в которую заполняются данные</param>
		/// <param name="iReader">DataReader из которого взяты данные</param>
		public static void FillFromReader(this DataRow iTargetRow, IDataReader iReader)
		{
			if (iReader.IsClosed)
				throw new Exception("DataReader закрыт :(");
			foreach (DataColumn col in iTargetRow.Table.Columns)
			{
				iTargetRow[col] = iReader[col.ColumnName];
			}
		}

		/// <summary>
		/// Создает ключ для константы типа
		/// </summary>
		/// <returns></returns>
		public static string ConstructImportKey(this DataRow iRow, string iTableName, params string[] iKeyColumns)
		{
			string result = "";
			// The result looks like "T1, A=1;B=2", with the last ';' trimmed off.
			for (int i = 0; i < iKeyColumns.Count(); i++)
			{
				result += string.Format("{0}={1};", iKeyColumns[i], iRow[iKeyColumns[i]]);
			}
			result = iTableName + ", " + result.TrimEnd(';');
			return result;
		}

		/// <summary>
		/// Создает ключ для константы типа
		/// </summary>
		/// <returns></returns>
		public static string GetImportKey(this DataRow iRow, params string[] iKeyColumns)
		{
			string result = ConstructImportKey(iRow, iRow.Table.TableName, iKeyColumns);
			return result;
		}

		/// <summary>
		/// Десятичный разделитель
		/// </summary>
		public static string DecimalSeparator { get; set; }

		/// <summary>
		/// Выдает значение поля строки таблицы в виде даты
		/// </summary>
		/// <param name="iRow">Строка таблицы</param>
		/// <param name="iColumn">Имя колонки</param>
		/// <returns>Дата</returns>
		public static DateTime GetDateTime(this DataRow iRow, string iColumn)
		{
			if (iRow[iColumn] == DBNull.Value || iRow[iColumn].ToString().IsEmpty())
				return new DateTime();
			DateTime dt = DateTime.Parse(iRow[iColumn].ToString());
			// Any date on or before 1753-01-01 is turned into DateTime.MinValue, so callers can
			// treat it as "no date".
			return (dt <= SqlServerMinDateTime) ? DateTime.MinValue : dt;
		}


		/// <summary>
		/// Выдает значение поля строки таблицы в виде дробного числа
		/// </summary>
		/// <param name="iRow">Строка таблицы</param>
		/// <param name="iColumn">Имя колонки</param>
		/// <returns>Число</returns>
		public static double GetDouble(this DataRow iRow, string iColumn)
		{
			if (iRow[iColumn] == DBNull.Value || iRow[iColumn].ToString().IsEmpty())
				return 0;
			// Both '.' and ',' become the decimal separator, so "1,5" and "1.5" both parse as 1.5.
			// A value with group separators, such as "1,234.5", ends up with two separators and
			// fails to parse.
			string dt = iRow[iColumn].ToString().Replace(".", DecimalSeparator).Replace(",", DecimalSeparator);
			return double.Parse(dt);
		}

		/// <summary>
		/// Выдает значение поля строки таблицы в виде целого числа
		/// </summary>
		/// <param name="iRow">Строка таблицы</param>
		/// <param name="iColumn">Имя колонки</param>
		/// <returns>Число</returns>
		public static int GetInt(this DataRow iRow, string iColumn)
		{
			if (iRow[iColumn] == DBNull.Value || iRow[iColumn].ToString().IsEmpty())
				return 0;
			return int.Parse(iRow[iColumn].ToString());
		}

		/// <summary>
		/// Выдает значение поля строки таблицы в виде целого числа
		/// </summary>
		/// <param name="iRow">Строка таблицы</param>
		/// <param name="iColumnIndex">Индекс колонки</param>
		/// <returns>Число</returns>
		public static int GetInt(this DataRow iRow, int iColumnIndex)
		{
			if (iRow[iColumnIndex] == DBNull.Value || iRow[iColumnIndex].ToString().IsEmpty())
				return 0;
			return int.Parse(iRow[iColumnIndex].ToString().Trim());
		}

		/// <summary>
		/// Выдает значение поля строки таблицы в виде логического значения
		/// </summary>
		/// <param name="iRow">Строка таблицы</param>
		/// <param name="iColumn">Имя колонки</param>
		/// <returns>Логическое значение</returns>
		public static bool GetBool(this DataRow iRow, string iColumn)
		{
			if (iRow[iColumn] == DBNull.Value || iRow[iColumn].ToString().IsEmpty())
				return false;
			string temp = iRow[iColumn].ToString().Trim().ToLower();
			// Only "true" or "1", in any case and after trimming, give true. Any other text gives
			// false.
			return temp.IsIn("true", "1"); //В sql сервере TRUE = 1
		}

		/// <summary>
		/// Выдает значение поля строки таблицы в виде строки
		/// </summary>
		/// <param name="iRow">Строка таблицы</param>
		/// <param name="iColumn">Имя колонки</param>
		/// <returns>Строка</returns>
		public static string GetString(this DataRow iRow, string iColumn)
		{
			if (iRow[iColumn] == DBNull.Value || iRow[iColumn] == null)
				return "";
			return iRow[iColumn].ToString();
		}

		/// <summary>
		/// Выдает значение поля строки таблицы в виде строки
		/// </summary>
		/// <param name="iRow">Строка таблицы</param>
		/// <param name="iColumnIndex">Индекс колонки</param>
		public static string GetString(this DataRow iRow, int iColumnIndex)
		{
			if (iRow[iColumnIndex] == DBNull.Value)
				return "";
			return iRow[iColumnIndex].ToString();
		}

		/// <summary>
		/// Выдает значение из заданного column как enum
		/// </summary>
		public static T GetEnum<T>(this DataRow iRow, string iIntColumn)
		{
			int intValue = iRow.GetInt(iIntColumn);
			if (Enum.IsDefined(typeof(T), intValue))
				return (T)(object)intValue;

			return default(T);
		}

		/// <summary>
		/// Выдает значение ячейки таблицы по имени поля
		/// </summary>
		/// <param name="iDataRow">Строка таблицы</param>
		/// <param name="iFieldName">Имя колонки, в которой будет произведен поиск</param>
		/// <param name="iDefaultValue">Значение по умолчанию</param>
		/// <returns>Значение ячейки</returns>
		public static T GetValue<T>(this DataRow iDataRow, string iFieldName, T iDefaultValue)
		{
			if (iDataRow == null || iDataRow[iFieldName] == DBNull.Value)
				return iDefaultValue;
			// An unboxing cast requires T to be exactly the stored type. A decimal cell read as
			// double throws InvalidCastException.
			return (T)iDataRow[iFieldName];
		}

		/// <summary>
		/// Выдает значение ячейки таблицы по индексу поля
		/// </summary>
		/// <param name="iDataRow">Строка таблицы</param>
		/// <param name="iColumnIndex">Индекс колонки, в которой будет произведен поиск</param>
		/// <param name="iDefaultValue">Значение по умолчанию</param>
		/// <returns>Значение ячейки</returns>
		public static T GetValue<T>(this DataRow iDataRow, int iColumnIndex, T iDefaultValue)
		{
			if (iDataRow == null || iDataRow[iColumnIndex] == DBNull.Value)
				return iDefaultValue;
			return (T)iDataRow[iColumnIndex];
		}

		/// <summary>
		/// Выдает значение ячейки таблицы по имени поля.
		/// РЕКОМЕНДУЕМ НЕ ИСПОЛЬЗОВАТЬ ЭТОТ МЕТОД, ВСЕГДА ЕСТЬ GetValue - ровно такая же функция с другим названием!
		/// </summary>
		/// <remarks>
		/// метод дублируется для того чтобы компилятор правильно определил тип возвращаемого значения
		/// без этого double d = iDataRow.GetValue<decimal>("field", default(decimal)); не компилится
		/// </remarks>
		[Obsolete]
		public static T GetValue4Row<T>(this DataRow iDataRow, string iFieldName, T iDefaultValue)
		{
			if (iDataRow == null || iDataRow[iFieldName] == DBNull.Value)
				return iDefaultValue;
			return (T)iDataRow[iFieldName];
		}

		/// <summary>
		/// Выдает значение ячейки таблицы по имени поля
		/// </summary>
		/// <returns>Значение ячейки</returns>
		[Obsolete]
		public static T GetValueOrDefault<T>(this DbDataReader iReader, string iFieldName, T iDefaultValue)
		{
			// A missing field makes the reader's indexer throw rather than return null.
			if (iReader[iFieldName] == null || iReader[iFieldName] == DBNull.Value)
				return iDefaultValue;
			return (T)iReader[iFieldName];
		}

		/// <summary>
		/// Проверяет, является ли строка данных пустой (все значения пусты, включая задействованные в расчетах колонки)
		/// </summary>
		/// <returns>True - в случае если строка не содержит данных</returns>
		public static bool IsEmptyRow(this DataRow iRow)
		{
			bool flag = true;
			for (int i = 0; i < iRow.Table.Columns.Count; i++)
			{
				Type iType = iRow.Table.Columns[i].DataType;
				Object iObj = iRow[i];
				if (iObj != DBNull.Value)
				{
					// Values are compared with Equals, so a boxed value equal to the type default
					// counts as empty. Strings are checked separately for whitespace.
					if (iObj != DBNull.Value && iType != typeof(string) && !Equals(iObj, TypeHelper.GetDefaultValue(iType)))
					{
						flag = false;
					}
					else if (iType == typeof(string) && !StringHelper.IsNullOrWhitespace((string)iObj))
						flag = false;
				}
			}

			return flag;
		}
		#endregion DataRow


	}
}
