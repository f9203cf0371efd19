using System.Collections.Generic;

namespace Garvanix.Collections.Internal
{
    /// <summary>
    /// One shared empty array per element type.
    /// </summary>
    internal static class EmptyArray<T>
    {
        public static readonly T[] Instance = new T[0];
    }

    /// <summary>
    /// One shared empty list per element type; it must never be written to.
    /// </summary>
    internal static class EmptyList<T>
    {
        public static readonly List<T> Instance = new List<T>();
    }
}
