/*
 * ICachedEnumerable over an IStoredEnumerable. Enumeration passes straight to the wrapped
 * sequence, Dispose does nothing, and StopCaching returns this same object, so no data is copied
 * or released.
 */
using System.Collections;
using System.Collections.Generic;

namespace Garvanix.Collections.Internal
{
    internal sealed class StoredEnumerableProxyCachedEnumerable<T> : ICachedEnumerable<T>
    {
        private readonly IStoredEnumerable<T> _storedEnumerable;

        public StoredEnumerableProxyCachedEnumerable(IStoredEnumerable<T> storedEnumerable)
        {
            // Holds a reference; the wrapped sequence is not copied.
            _storedEnumerable = storedEnumerable;
        }

        public void Dispose()
        {
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _storedEnumerable.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _storedEnumerable.GetEnumerator();
        }

        public IEnumerable<T> StopCaching()
        {
            return this;
        }
    }
}
