/*
 * Creates a Lazy<T> whose type is inferred from the factory delegate.
 */
using System;

namespace Garvanix.Addins
{
    public static class LazyAddins
    {
        public static Lazy<T> Create<T>(Func<T> valueFactory)
        {
            return new Lazy<T>(valueFactory);
        }
    }
}
