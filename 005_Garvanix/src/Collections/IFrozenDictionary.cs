using System.Collections.Generic;

namespace Garvanix.Collections
{
    /// <summary>
    /// A dictionary that is not changed after it is built.
    /// </summary>
    public interface IFrozenDictionary<K, V> : IReadOnlyDictionary<K, V>
    {
    }
}
