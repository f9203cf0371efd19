/*
 * Reads a sequence at most once. The constructor takes the source's enumerator, and each
 * enumeration first replays the cached items before pulling new ones from that shared enumerator
 * into the cache. Reaching the end disposes the enumerator, after which only the cache is used.
 * StopCaching returns the same object.
 */
using System.Collections;
using System.Collections.Generic;

namespace Garvanix.Collections.Internal
{
    /// <summary>
    /// Reads the source once, keeping what was read, so every enumeration sees the same elements;
    /// Dispose releases the source's enumerator.
    /// </summary>
    internal sealed class LazyCachedEnumerable<T> : ICachedEnumerable<T>
    {
        private readonly List<T> _cache = new List<T>();
        private IEnumerator<T> _source;

        public LazyCachedEnumerable(IEnumerable<T> source)
        {
            _source = source.GetEnumerator();
        }

        public void Dispose()
        {
            if (_source != null)
                _source.Dispose();
            _source = null;
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Reading by index lets enumerations interleave: whichever one reaches the end of the
            // cache first pulls the next item, and the others then find it cached.
            for (var i = 0; ; i++)
            {
                if (i < _cache.Count)
                    yield return _cache[i];
                else if (_source != null && _source.MoveNext())
                {
                    _cache.Add(_source.Current);
                    yield return _source.Current;
                }
                else
                {
                    Dispose();
                    yield break;
                }
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerable<T> StopCaching()
        {
            return this;
        }
    }
}
