/*
 * Wraps dictionary lookups in Option: a key lookup that yields None instead of throwing, and
 * reverse lookups from a value to its first or only key, repeated alike for Dictionary,
 * IDictionary and IFrozenDictionary receivers.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanix.Collections;
using Garvanix.Extensions;

namespace Garvanix.Idioms.OptionalValues
{
	public static class DictionaryExtensions
	{
		/// <summary>
		/// A stored value that is itself null still yields Some, since ToSome wraps whatever
		/// TryGetValue returned; only an absent key gives None.
		/// </summary>
		public static Option<V> OptionalValue<K, V>(this Dictionary<K, V> dictionary, K key)
		{
			V value;
			return dictionary.TryGetValue(key, out value)
				? value.ToSome()
				: Option<V>.None;
		}

		/// <summary>
		/// Scans the entries in enumeration order, comparing each value with DefaultEquals, so the
		/// cost grows with the dictionary size.
		/// </summary>
		public static Option<K> OptionalFirstKey<K, V>(this Dictionary<K, V> dictionary, V value)
		{
			return dictionary.OptionalFirst(e => e.Value.DefaultEquals(value)).Select(e => e.Key);
		}

		/// <summary>
		/// OptionalSingle throws InvalidOperationException when two or more entries hold a matching
		/// value: for entries {a:1, b:1}, value 1 throws and value 2 gives None.
		/// </summary>
		public static Option<K> OptionalSingleKey<K, V>(this Dictionary<K, V> dictionary, V value)
		{
			return dictionary.OptionalSingle(e => e.Value.DefaultEquals(value)).Select(e => e.Key);
		}
		
		
		public static Option<V> OptionalValue<K, V>(this IDictionary<K, V> dictionary, K key)
		{
			V value;
			return dictionary.TryGetValue(key, out value)
				? value.ToSome()
				: Option<V>.None;
		}

		public static Option<K> OptionalFirstKey<K, V>(this IDictionary<K, V> dictionary, V value)
		{
			return dictionary.OptionalFirst(e => e.Value.DefaultEquals(value)).Select(e => e.Key);
		}

		public static Option<K> OptionalSingleKey<K, V>(this IDictionary<K, V> dictionary, V value)
		{
			return dictionary.OptionalSingle(e => e.Value.DefaultEquals(value)).Select(e => e.Key);
		}
		
		
		public static Option<V> OptionalValue<K, V>(this IFrozenDictionary<K, V> dictionary, K key)
		{
			V value;
			return dictionary.TryGetValue(key, out value)
				? value.ToSome()
				: Option<V>.None;
		}

		public static Option<K> OptionalFirstKey<K, V>(this IFrozenDictionary<K, V> dictionary, V value)
		{
			return dictionary.OptionalFirst(e => e.Value.DefaultEquals(value)).Select(e => e.Key);
		}

		public static Option<K> OptionalSingleKey<K, V>(this IFrozenDictionary<K, V> dictionary, V value)
		{
			return dictionary.OptionalSingle(e => e.Value.DefaultEquals(value)).Select(e => e.Key);
		}
	}
}
