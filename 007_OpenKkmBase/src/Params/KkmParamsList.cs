/*
 * A list of parameters looked up by Type together with GroupId. Reads cast the stored dynamic
 * value to the caller's type. Writes update the matching entry or append a new one. MergeWith lets
 * same-Type incoming entries overwrite existing values and appends everything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanix;
using Garvanix.Extensions;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base.Params
{
	public class KkmParamsList : List<KkmParam>
	{
		public T GetParamValue<T>(KkmParamType iParamType, string iGroupId = null, T iDefaultValue = default(T))
		{
			// SingleOrDefault throws if two entries share this Type and GroupId. A null group
			// matches only entries whose group is null.
			var i = this.SingleOrDefault(x => x.Type == iParamType && x.GroupId == iGroupId);
			if (i == null) return iDefaultValue;

			if (typeof (T) == typeof (DateTime) || typeof (T) == typeof (DateTime?))
			{
				// Dates kept as strings are parsed here; a value already stored as a DateTime
				// falls through to the plain cast.
				var dataString = i.Value as string;
				if (dataString != null)
				{
					var dataValue = DateTime.Parse(dataString);
					return dataValue.To<T>();
				}
			}

			// A stored value of a different runtime type makes this cast throw.
			return (T) i.Value;
		}

		public IEnumerable<T> GetMultiParamValues<T>(KkmParamType iParamType, string iGroupId = null)
		{
			var r = this.Where(x => x.Type == iParamType && x.GroupId == iGroupId);
			return r.Select(x => (T) x.Value);
		}

		public void SetParamValue<T>(KkmParamType iParamType, T iValue, string iGroupId = null, bool iLongTermStore = false)
		{
			var existingItem = this.SingleOrDefault(x => x.Type == iParamType && x.GroupId == iGroupId);
			// LongTermStore is set only when an entry is created; updating an existing entry keeps
			// its flag.
			if (existingItem == null)
			{
				existingItem = new KkmParam
				{
					Type = iParamType,
					GroupId = iGroupId,
					LongTermStore = iLongTermStore
				};

				Add(existingItem);
			}

			existingItem.Value = iValue;
		}

		/// <summary>
		/// Объединить c другой коллекцией параметров, существующие параментры будут перезаписаны
		/// </summary>
		public void MergeWith(KkmParamsList iTargetParamsList)
		{
			// Incoming items that overwrite an existing entry are taken out of this copy, so only
			// unmatched ones are appended at the end.
			var restItems = iTargetParamsList.ToList();

			foreach (var existingItem in this)
			{
				// Matching here uses Type only and ignores GroupId. The incoming value is written
				// straight into the matched existing item, whatever its group.
				var m = iTargetParamsList.Where(x => x.Type == existingItem.Type).ToList();
				// With zero matches the existing value is left untouched.
				if (m.Count == 1)
				{
					var i = m.Single();
					existingItem.Value = i.Value;
					restItems.Remove(i);
				}
				if (m.Count > 1)
					throw new SpanishInquisitionException("Неоднозначная перезапись существующих элементов - в результирующем списке имеются сразу несколько элементов {0}".Fmt(existingItem));
			}

			AddRange(restItems);
		}
	}
}
