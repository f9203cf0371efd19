/*
 * ICachedEnumerable over an existing collection. It holds a reference rather than a copy, so later
 * changes to the collection show through. Dispose does nothing, and StopCaching returns the same
 * object.
 */
using System.Collections;
using System.Collections.Generic;

namespace Garvanix.Collections.Internal
{
    internal sealed class CollectionProxyCachedEnumerable<T> : ICachedEnumerable<T>
    {
        private readonly ICollection<T> _collection;

        public CollectionProxyCachedEnumerable(ICollection<T> collection)
        {
            _collection = collection;
        }

        public void Dispose()
        {
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        public IEnumerable<T> StopCaching()
        {
            return this;
        }
    }
}
