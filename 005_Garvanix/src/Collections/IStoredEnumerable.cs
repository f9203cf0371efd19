/*
 * A sequence that also reports how many elements it holds.
 */
using System.Collections.Generic;

namespace Garvanix.Collections
{
    public interface IStoredEnumerable<out T> : IEnumerable<T>
    {
        int Count { get; }
    }
}
