/*
 * IStoredEnumerable over an existing collection. It keeps a reference, so Count and enumeration
 * reflect the collection's current contents. The debugger shows the count and, through the proxy
 * type, the elements.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace Garvanix.Collections.Internal
{
    [DebuggerDisplay("Count = {Count}")]
    [DebuggerTypeProxy(typeof(StoredEnumerableDebuggerProxy<>))]
    internal sealed class CollectionProxyStoredEnumerable<T> : IStoredEnumerable<T>
    {
        private readonly ICollection<T> _collection;

        public CollectionProxyStoredEnumerable(ICollection<T> collection)
        {
            _collection = collection;
        }

        public int Count
        {
            get { return _collection.Count; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _collection.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _collection.GetEnumerator();
        }
    }
}
