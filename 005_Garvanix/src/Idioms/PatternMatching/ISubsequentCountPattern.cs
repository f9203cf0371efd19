/*
 * After a first case, more cases can be added, or matching can end with a fallback on the whole
 * sequence or with no fallback.
 */
using System;
using System.Collections.Generic;

namespace Garvanix.Idioms.PatternMatching
{
    public interface ISubsequentCountPattern<TElem, TOutput> : ICountPattern<TElem, TOutput>
    {
        TOutput ElseSelect(Func<IEnumerable<TElem>, TOutput> selector);

        TOutput ElseInvoke(Action<IEnumerable<TElem>> selector);

        TOutput NoElse();
    }
}
