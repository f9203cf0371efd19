using System;
using System.Collections.Generic;

namespace Garvanix.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// The value under key; when missing it is made by factory and added.
        /// </summary>
        public static V GetOrAdd<K, V>(this IDictionary<K, V> dictionary, K key, Func<K, V> factory)
        {
            V value;
            if (!dictionary.TryGetValue(key, out value))
                dictionary.Add(key, value = factory(key));
            return value;
        }
    }
}
