/*
 * Do runs an action only if its method is not yet in the cache, which is keyed by action.Method.
 * Two closures made from the same lambda share that key even when they capture different values,
 * so once the first has run, the second is skipped.
 */
using System;
using System.Collections.Concurrent;
using System.Reflection;


namespace Garvanix
{
    public static class Once
    {
        private static readonly ConcurrentDictionary<MethodInfo, Unit> _cache = new ConcurrentDictionary<MethodInfo, Unit>();

        public static void Do(Action action)
        {
            _cache.GetOrAdd(action.Method, _ =>
                {
                    action.Invoke();
                    return Unit.Value;
                });
        }
    }

    public struct Unit
    {
        public static readonly Unit Value;

        public override bool Equals(object obj)
        {
            return obj is Unit;
        }

        /// <summary>
        /// Every Unit equals every other, so a single constant hash keeps hashing consistent with
        /// Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return 0x006090e4;
        }
    }
}
