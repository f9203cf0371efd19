/*
 * Debugger view for stored sequences. RootHidden shows the elements directly, and the array is
 * rebuilt by enumeration each time the debugger reads Items.
 */
using System.Diagnostics;
using System.Linq;

namespace Garvanix.Collections.Internal
{
    internal sealed class StoredEnumerableDebuggerProxy<T>
    {
        private readonly IStoredEnumerable<T> _enumerable;

        public StoredEnumerableDebuggerProxy(IStoredEnumerable<T> enumerable)
        {
            _enumerable = enumerable;
        }

        [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
        public T[] Items
        {
            get { return _enumerable.ToArray(); }
        }
    }
}
