/*
 * Gathers parameters per target and builds a fresh list for a target on request. ResetParams drops
 * only short-term entries, so long-term ones stay stored and are reapplied to every list built
 * later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanix;
using Garvanix.Extensions;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base.Params
{
	public class KkmParamsRegistry
	{
		private List<KkmParam> Items { get; set; }


		public KkmParamsRegistry()
		{
			Items = new List<KkmParam>();
		}

		public void AddParam<T>(
			KkmParamTarget iTarget,
			KkmParamType iParamType,
			T iValue,
			bool iLongTerm,
			bool iReplaceExisting,
			string iGroupId = null)
		{
			if (iReplaceExisting)
			{
				// A replacement must match on all four of Type, LongTermStore, GroupId and Target;
				// a difference in any of them appends a new entry instead.
				var existingItem = Items.SingleOrDefault(x => x.Type == iParamType && x.LongTermStore == iLongTerm && x.GroupId == iGroupId && x.Target == iTarget);
				if (existingItem != null)
					existingItem.Value = iValue;
				else
				{
					Items.Add(new KkmParam
					{
						Type = iParamType,
						Target = iTarget,
						Value = iValue,
						GroupId = iGroupId,
						LongTermStore = iLongTerm
					});
				}
			}
			else
			{
				// Without replacement, entries with equal keys pile up, and later lookups with
				// SingleOrDefault on them would throw.
				Items.Add(new KkmParam
				{
					Type = iParamType,
					Target = iTarget,
					Value = iValue,
					GroupId = iGroupId,
					LongTermStore = iLongTerm
				});
			}
		}

		public T GetParams<T>(KkmParamTarget iTarget) where T : KkmParamsList
		{
			// T needs a public parameterless constructor.
			var result = Activator.CreateInstance<T>();
			Items.Where(x => x.Target == iTarget && !x.LongTermStore).Invoke(x => result.Add(x));
			// Long-term entries go through SetParamValue, so one with the same Type and GroupId as
			// a short-term entry overwrites its value instead of adding a second entry.
			Items.Where(x => x.Target == iTarget).Where(x => x.LongTermStore).Invoke(x => result.SetParamValue(x.Type, x.Value, x.GroupId, x.LongTermStore));
			return result;
		}

		public void ResetParams(KkmParamTarget iTarget)
		{
			Items.RemoveAll(x => !x.LongTermStore && x.Target == iTarget);
		}
	}
}
