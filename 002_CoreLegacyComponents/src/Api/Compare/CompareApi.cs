/*
 * Pairs up items from two collections by the string key each one returns from GetMatchKey, and
 * reports for each key whether it is in the first group, the second group, or both. BatchComparer
 * holds de-duplicated copies of both groups. GetMatches consumes these copies into a list of
 * MatchItem pairs, and GetMatchesTable turns such a list into a DataTable with one row per key.
 * MatchItem works out its display fields from which side is non-null, and labels one-sided items
 * with the group titles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Garvanix.Extensions;

namespace Core.Legacy.Components.Api.Compare
{
	public class BatchComparer<T> where T : class, IMatchable
	{
		#region .ctor

		/// <summary>
		/// Each group is reduced to one item per match key and copied into its own list, and
		/// GetMatches removes items from these copies rather than from the caller's sequences.
		/// </summary>
		public BatchComparer(IEnumerable<T> iGroup1, IEnumerable<T> iGroup2, string iGroup1Title, string iGroup2Title)
		{
			Group1Title = iGroup1Title;
			Group2Title = iGroup2Title;

			Group1 = iGroup1.DistinctBy(x => x.GetMatchKey()).ToList();
			Group2 = iGroup2.DistinctBy(x => x.GetMatchKey()).ToList();
		}

		#endregion

		
		public string Group1Title { get; set; }
		public string Group2Title { get; set; }

		/// <summary>
		/// Working copies that GetMatches empties as it pairs items.
		/// </summary>
		List<T> Group1 { get; set; }
		List<T> Group2 { get; set; }


		/// <summary>
		/// Keys are compared with string ==, so matching is exact and case-sensitive. Example: keys
		/// A,B against B,C yield (A,null), (B,B), (null,C), in first-group order followed by the
		/// leftover second-group items. Both lists are emptied as items are consumed, so a second
		/// call on the same instance returns an empty list.
		/// </summary>
		public List<MatchItem<T>> GetMatches()
		{
			var aItems = new List<MatchItem<T>>();

			//пробегаем по первой группе

			foreach (var aItem in Group1.ToList())
			{
				//ищем соответствующий во 2 группе
				var aMatch = Group2.FirstOrDefault(x => x.GetMatchKey() == aItem.GetMatchKey());
				if (aMatch != null)//если есть
				{
					//помещаем эти 2, удаляем найденный из второй группы

					aItems.Add(new MatchItem<T>(aItem, aMatch));

					// Removing the matched item keeps it from being reported again as a leftover
					// in the second loop.
					Group2.Remove(aMatch);
					// The loop walks a ToList snapshot, because removing from the list being
					// enumerated would throw InvalidOperationException.
					Group1.Remove(aItem);

				}
				else //если нет
				{
					//помещаем первый оставшийся
					aItems.Add(new MatchItem<T>(aItem, null));

					Group1.Remove(aItem);
				}

			}

			//теперь пробегаем по второй группе

			foreach (var aItem in Group2.ToList())
			{
				//ищем соответствующий (здесь повторно ищем те, которые не находились в первой группе, все найденные уже удалены)
				var aMatch = Group1.FirstOrDefault(x => x.GetMatchKey() == aItem.GetMatchKey());
				if (aMatch != null) //если есть
				{
					//помещаем эти 2, удаляем найденный из первой группы

					aItems.Add(new MatchItem<T>(aMatch, aItem));

					Group1.Remove(aMatch);
					Group2.Remove(aItem);

				}
				else //если нет
				{
					//помещаем второй оставшийся
					aItems.Add(new MatchItem<T>(null, aItem));

					Group2.Remove(aItem);
				}


			}

			// Titles are pushed into every pair at the end, so each MatchType text uses the titles
			// current at this call.
			aItems.ForEach(x => x.SetGroupTitles(Group1Title, Group2Title));
			
			return aItems;
		}


		/// <summary>
		/// Only the titles are read from this instance and the rows come from iMatchItems, so the
		/// list returned by GetMatches must be passed in; the groups themselves are empty after
		/// that call.
		/// </summary>
		public DataTable GetMatchesTable(List<MatchItem<T>> iMatchItems,  string iTableName = "Результаты сравнения")
		{

			var aTable = new DataTable(iTableName);

			var aGroup1Column = Group1Title;
			var aGroup2Column = Group2Title;
			// Column names in a DataTable must differ, so equal titles get the same [1]/[2]
			// suffixes that SetGroupTitles applies.
			if (aGroup1Column == aGroup2Column)
			{
				aGroup1Column += " [1]";
				aGroup2Column += " [2]";
			}

			aTable.Columns.Add("Объект", typeof(string));
			aTable.Columns.Add("Ключ соответствия", typeof(string));

			aTable.Columns.Add(aGroup1Column, typeof(bool));
			aTable.Columns.Add(aGroup2Column, typeof(bool));
			aTable.Columns.Add("Обе группы", typeof(bool));

			aTable.Columns.Add("Тип соответствия", typeof(string));

			foreach (var aItem in iMatchItems)
			{
				var aRow = aTable.NewRow();

				aRow["Объект"] = aItem.MatchObjectTitle;
				aRow["Ключ соответствия"] = aItem.MatchKey;

				aRow[aGroup1Column] = aItem.IsInGroup1;
				aRow[aGroup2Column] = aItem.IsInGroup2;
				aRow["Обе группы"] = aItem.IsInAllGroups;

				aRow["Тип соответствия"] = aItem.MatchType;

				aTable.Rows.Add(aRow);
			}


			return aTable;
		}
	}


	public static class CompareHelper
	{
		/// <summary>
		/// Only a null key is replaced, and each call makes a new GUID string, so items with a null
		/// key are practically never paired with anything.
		/// </summary>
		public static string GetUniqueKeyIfEmpty(this string iKeyProperty) //если это ключевое свойство пусто, то возвращаем составной код гуида
		{
			return iKeyProperty ?? Guid.NewGuid().ToString();
		}
	}


	/// <summary>
	/// One comparison row holding the item from each group; either side may be null when the key is
	/// present on one side only.
	/// </summary>
	public class MatchItem<T> where T : class, IMatchable
	{
		#region .ctor

		public MatchItem(T iMatchInGroup1, T iMatchInGroup2)
		{
			MatchInGroup1 = iMatchInGroup1;
			MatchInGroup2 = iMatchInGroup2;

			// These placeholder titles stay in effect until SetGroupTitles is called.
			TitleGroup1 = "Группа 1";
			TitleGroup2 = "Группа 2";
		}

		#endregion

		#region Service

		public void SetGroupTitles(string iTitleGroup1, string iTitleGroup2)
		{
			TitleGroup1 = iTitleGroup1;
			TitleGroup2 = iTitleGroup2;

			if (TitleGroup1 == TitleGroup2)
			{
				TitleGroup1 += " [1]";
				TitleGroup2 += " [2]";
			}
		}


		#endregion


		#region State

		private string TitleGroup1 { get; set; }
		private string TitleGroup2 { get; set; }

		T MatchInGroup1 { get; set; }
		T MatchInGroup2 { get; set; }

		/// <summary>
		/// The group-1 item takes precedence for the shown title and key; when both sides are set,
		/// they share the same key.
		/// </summary>
		T MatchObject => MatchInGroup1 ?? MatchInGroup2;

		#endregion

		#region Publish
		[DisplayName("Объект")]
		public string MatchObjectTitle => MatchObject != null ? MatchObject.ToString() : "";
		[DisplayName("Ключ соответствия")]
		public string MatchKey => MatchObject != null ? MatchObject.GetMatchKey() : "";
		[DisplayName("Группа 1")]
		public bool IsInGroup1 => MatchInGroup1 != null;
		[DisplayName("Группа 2")]
		public bool IsInGroup2 => MatchInGroup2 != null;
		[DisplayName("Обе группы")]
		public bool IsInAllGroups => IsInGroup1 && IsInGroup2;
		bool IsOnlyInGroup1 => IsInGroup1 && !IsInGroup2;
		bool IsOnlyInGroup2 => !IsInGroup1 && IsInGroup2;

		/// <summary>
		/// Returns empty text when both sides are null, a case the constructor does not reject.
		/// </summary>
		[DisplayName("Тип")]
		public string MatchType => IsInAllGroups
			? "В обоих группах"
			: IsOnlyInGroup1
				? "Только в '{0}'".Fmt(TitleGroup1)
				: IsOnlyInGroup2 ? "Только в '{0}'".Fmt(TitleGroup2) : "";

		#endregion
	}




}
