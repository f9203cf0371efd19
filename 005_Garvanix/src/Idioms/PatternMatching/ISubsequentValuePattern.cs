/*
 * After a first case, more cases can be added, or matching can end with a fallback on the input or
 * with none.
 */
using System;

namespace Garvanix.Idioms.PatternMatching
{
    public interface ISubsequentValuePattern<TInput, TOutput> : IValuePattern<TInput, TOutput>
    {
        TOutput ElseSelect(Func<TInput, TOutput> selector);

        TOutput ElseInvoke(Action<TInput> selector);

        TOutput NoElse();
    }
}
