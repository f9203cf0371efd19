/*
 * ICachedEnumerable over an existing array. It keeps a reference to the array rather than a copy,
 * Dispose does nothing, and StopCaching returns the same object.
 */
using System.Collections;
using System.Collections.Generic;

namespace Garvanix.Collections.Internal
{
    internal sealed class ArrayProxyCachedEnumerable<T> : ICachedEnumerable<T>
    {
        private readonly T[] _array;

        public ArrayProxyCachedEnumerable(T[] array)
        {
            _array = array;
        }

        public void Dispose()
        {
        }

        public IEnumerator<T> GetEnumerator()
        {
            // The cast gives a generic enumerator, since the array's own GetEnumerator is
            // non-generic.
            return ((IEnumerable<T>)_array).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _array.GetEnumerator();
        }

        public IEnumerable<T> StopCaching()
        {
            return this;
        }
    }
}
