/*
 * Completes a value case with a selector or action on the matched value, then returns the pattern
 * for further cases.
 */
using System;

namespace Garvanix.Idioms.PatternMatching
{
    public interface IValueMatchResult<TInput, TOutput, out TValue>
    {
        ISubsequentValuePattern<TInput, TOutput> Select(Func<TValue, TOutput> selector);

        ISubsequentValuePattern<TInput, TOutput> Invoke(Action<TValue> selector);
    }
}
