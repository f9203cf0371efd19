using System;
using System.Collections.Generic;
using System.Linq;
using Garvanix.Collections;
using Garvanix.Collections.Internal;

namespace Garvanix.Extensions
{
    public static class EnumerableExtensions
    {
        public static bool IsNullOrEmpty<T>(this IEnumerable<T> enumerable)
        {
            return enumerable == null || !enumerable.Any();
        }

        public static bool IsEmpty<T>(this IEnumerable<T> enumerable)
        {
            return !enumerable.Any();
        }

        public static IEnumerable<(T, int)> ZipWithIndex<T>(this IEnumerable<T> enumerable)
        {
            return enumerable.Select((e, i) => (e, i));
        }

        public static string MakeString<T>(this IEnumerable<T> enumerable, string separator = ", ")
        {
            return string.Join(separator, enumerable);
        }

        /// <summary>
        /// One element per line, lines separated by "\r\n".
        /// </summary>
        public static string MakeLines<T>(this IEnumerable<T> enumerable)
        {
            return string.Join("\r\n", enumerable);
        }

        public static void Invoke<T>(this IEnumerable<T> enumerable, Action<T> action)
        {
            foreach (var element in enumerable)
                action(element);
        }

        public static bool ContainsAny<T>(this IEnumerable<T> enumerable, IEnumerable<T> values)
        {
            return enumerable.Intersect(values).Any();
        }

        /// <summary>
        /// Keeps the first element of each key, in the source order.
        /// </summary>
        public static IEnumerable<T> DistinctBy<T, K>(this IEnumerable<T> enumerable, Func<T, K> keySelector)
        {
            var keys = new HashSet<K>();
            return enumerable.Where(e => keys.Add(keySelector(e)));
        }

        /// <summary>
        /// A stored sequence is returned as is, a collection is wrapped without copying, any other
        /// sequence is read once into a StoredEnumerable.
        /// </summary>
        public static IStoredEnumerable<T> EnsureStored<T>(this IEnumerable<T> enumerable)
        {
            StoredEnumerable.EnsureStored(enumerable);
            var collection = enumerable as ICollection<T>;
            return enumerable as IStoredEnumerable<T>
                ?? (collection != null ? new CollectionProxyStoredEnumerable<T>(collection) : (IStoredEnumerable<T>)new StoredEnumerable<T>(enumerable));
        }

        public static StoredEnumerable<T> StoredCopy<T>(this IEnumerable<T> enumerable)
        {
            return new StoredEnumerable<T>(enumerable);
        }

        /// <summary>
        /// Arrays, stored sequences and collections are wrapped; any other sequence is cached as it
        /// is read, so it is enumerated at most once.
        /// </summary>
        public static ICachedEnumerable<T> EnsureCached<T>(this IEnumerable<T> enumerable)
        {
            var array = enumerable as T[];
            if (array != null)
                return new ArrayProxyCachedEnumerable<T>(array);
            var stored = enumerable as IStoredEnumerable<T>;
            if (stored != null)
                return new StoredEnumerableProxyCachedEnumerable<T>(stored);
            var collection = enumerable as ICollection<T>;
            if (collection != null)
                return new CollectionProxyCachedEnumerable<T>(collection);
            return new LazyCachedEnumerable<T>(enumerable);
        }
    }
}
