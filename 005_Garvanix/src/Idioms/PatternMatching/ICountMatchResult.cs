/*
 * Completes a count case with a selector or action on the matched value, then returns the pattern
 * for further cases.
 */
using System;

namespace Garvanix.Idioms.PatternMatching
{
    public interface ICountMatchResult<TElem, TOutput, out TValue>
    {
        ISubsequentCountPattern<TElem, TOutput> Select(Func<TValue, TOutput> selector);

        ISubsequentCountPattern<TElem, TOutput> Invoke(Action<TValue> selector);
    }
}
