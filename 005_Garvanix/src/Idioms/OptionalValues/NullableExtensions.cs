/*
 * Converts a Nullable<T> into Option<T>, mapping null to None.
 */
using System;

namespace Garvanix.Idioms.OptionalValues
{
	public static class NullableExtensions
	{
		public static Option<T> ToSomeIfNotNull<T>(this Nullable<T> nullable) where T : struct
		{
			return nullable.HasValue
				? new Option<T>(nullable.Value)
				: Option<T>.None;
		}
	}
}
