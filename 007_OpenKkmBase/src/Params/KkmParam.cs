/*
 * Holds one parameter entry: its enum type, where it is aimed, an optional group, whether it
 * outlives a reset, and a dynamically typed value. The read-only Title and Number are both derived
 * from Type.
 */
using Garvanix;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;
using Garvanix.Extensions;
using System.ComponentModel;

namespace Open.Kkm.Base.Params
{
	// ReSharper disable InconsistentNaming

	public class KkmParam
	{
		[DisplayName("Тип параметра")]
		public string Title { get { return StringHelper .ReplaceViaRegex(Type.DescriptionAttr(), @"\([^()]*\)", string.Empty).Trim(); } }

		[DisplayName("Тип параметра")]
		public KkmParamType Type { get; set; }

		[DisplayName("№")]
		public int Number { get { return (int)Type; } }

		[DisplayName("Назначение")]
		public KkmParamTarget Target { get; set; }

		[DisplayName("Не очищать после операции")]
		public bool LongTermStore { get; set; }

		[DisplayName("ID группы")]
		public string GroupId { get; set; }

		public dynamic Value { get; set; }

		public override string ToString()
		{
			// The cast keeps the call statically bound, because a dynamic argument cannot be
			// passed to an extension method.
			return "{0}({1})={2}".Fmt(Title, Number, (object)Value);
		}
	}
}
