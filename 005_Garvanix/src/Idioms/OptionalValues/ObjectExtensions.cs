/*
 * Lifts single values into Option, either unconditionally or only when a test holds: a predicate,
 * non-null, non-default or a runtime type.
 */
using System.Collections.Generic;

namespace Garvanix.Idioms.OptionalValues
{
	public static class ObjectExtensions
	{
		/// <summary>
		/// Wraps null too; ToSomeIfNotNull gives None for null references.
		/// </summary>
		public static Option<T> ToSome<T>(this T value)
		{
			return new Option<T>(value);
		}

		public static Option<T> ToSome<T>(this T value, System.Func<T, bool> somePredicate)
		{
			return somePredicate(value)
				? new Option<T>(value)
				: Option<T>.None;
		}

		public static Option<T> ToSomeIfNotNull<T>(this T value) where T : class
		{
			return value != null
				? new Option<T>(value)
				: Option<T>.None;
		}

		/// <summary>
		/// For value types the default counts as missing, so 0 or false gives None.
		/// </summary>
		public static Option<T> ToSomeIfNotDefault<T>(this T value)
		{
			return EqualityComparer<T>.Default.Equals(value, default(T))
				? Option<T>.None
				: new Option<T>(value);
		}

		/// <summary>
		/// Null gives None for every T, since null never passes an is test.
		/// </summary>
		public static Option<T> ToSomeIfOfType<T>(this object value)
		{
			return value is T
				? new Option<T>((T)value)
				: Option<T>.None;
		}
	}
}
