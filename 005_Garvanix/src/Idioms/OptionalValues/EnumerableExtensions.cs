/*
 * Option-returning forms of the LINQ element operators, plus ways to drop empty options; predicate
 * overloads filter with Where and defer to the parameterless forms, so the same rules apply to the
 * filtered sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanix.Idioms.OptionalValues
{
	public static class EnumerableExtensions
	{
		/// <summary>
		/// Keeps only the selector results that hold a value and unwraps them; the selector runs
		/// lazily when the result is enumerated.
		/// </summary>
		public static IEnumerable<R> SelectMany<T, R>(this IEnumerable<T> enumerable, Func<T, Option<R>> selector)
		{
			return enumerable.Select(selector).Where(e => e.HasValue).Select(e => e.Value);
		}

		public static IEnumerable<T> Flatten<T>(this IEnumerable<Option<T>> enumerable)
		{
			return enumerable.Where(e => e.HasValue).Select(e => e.Value);
		}

		public static Option<T> OptionalFirst<T>(this IEnumerable<T> enumerable)
		{
			// Reads just one element and disposes the enumerator, so an endless sequence is fine
			// here.
			using (var enumerator = enumerable.GetEnumerator())
				return enumerator.MoveNext()
					? new Option<T>(enumerator.Current)
					: Option<T>.None;
		}

		public static Option<T> OptionalFirst<T>(this IEnumerable<T> enumerable, Func<T, bool> predicate)
		{
			return enumerable.Where(predicate).OptionalFirst();
		}

		public static Option<T> OptionalLast<T>(this IEnumerable<T> enumerable)
		{
			// The flag, not lastValue, tells an empty sequence from one whose last element equals
			// default(T); the whole sequence is enumerated.
			var enumerated = false;
			T lastValue = default(T);
			foreach (var value in enumerable)
			{
				enumerated = true;
				lastValue = value;
			}
			return enumerated
				? new Option<T>(lastValue)
				: Option<T>.None;
		}

		public static Option<T> OptionalLast<T>(this IEnumerable<T> enumerable, Func<T, bool> predicate)
		{
			return enumerable.Where(predicate).OptionalLast();
		}

		public static Option<T> OptionalSingle<T>(this IEnumerable<T> enumerable)
		{
			// Pulls at most two elements: none gives None, one gives Some, a second throws, e.g.
			// [7] gives Some(7) and [7, 8] throws.
			using (var enumerator = enumerable.GetEnumerator())
			{
				if (!enumerator.MoveNext())
					return Option<T>.None;
				var option = new Option<T>(enumerator.Current);
				if (enumerator.MoveNext())
					throw new InvalidOperationException("Sequence contains more than one element.");
				return option;
			}
		}

		public static Option<T> OptionalSingle<T>(this IEnumerable<T> enumerable, Func<T, bool> predicate)
		{
			return enumerable.Where(predicate).OptionalSingle();
		}
	}
}
