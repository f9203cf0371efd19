/*
 * A sequence that is also disposable and can be asked to stop caching.
 */
using System;
using System.Collections.Generic;

namespace Garvanix.Collections
{
    public interface ICachedEnumerable<out T> : IEnumerable<T>, IDisposable
    {
        IEnumerable<T> StopCaching();
    }
}
