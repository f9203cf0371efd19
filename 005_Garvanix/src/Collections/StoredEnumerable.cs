/*
 * StoredEnumerable<T> materializes a sequence once into a list, so it can be enumerated repeatedly
 * and counted cheaply. The static class exposes an event that tells subscribers about a sequence
 * passed to EnsureStored and lets them set a handled flag by reference.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Garvanix.Collections.Internal;

namespace Garvanix.Collections
{
    [DebuggerDisplay("Count = {Count}")]
    [DebuggerTypeProxy(typeof(StoredEnumerableDebuggerProxy<>))]
    public sealed class StoredEnumerable<T> : IStoredEnumerable<T>
    {
        private readonly List<T> _storage;

        public StoredEnumerable()
        {
            _storage = EmptyList<T>.Instance;
        }

        public StoredEnumerable(IEnumerable<T> enumerable)
        {
            // ToList enumerates the input exactly once here, so later changes to the source are
            // not seen.
            _storage = enumerable.ToList();
        }

        public int Count
        {
            get { return _storage.Count; }
        }

        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)_storage).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public static class StoredEnumerable
    {
        public delegate void CustomEnsureStoredHandler(IEnumerable enumerable, ref bool handled);

        public static event CustomEnsureStoredHandler CustomEnsureStored;

        internal static T EnsureStored<T>(T enumerable) where T : IEnumerable
        {
            var handled = false;
            CustomEnsureStored?.Invoke(enumerable, ref handled);
            // The argument is returned as is, whatever handlers set.
            return enumerable;
        }
    }
}
