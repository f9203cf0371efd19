/*
 * A matched case that may take a Where guard before its selector or action.
 */
using System;

namespace Garvanix.Idioms.PatternMatching
{
    public interface IValueConditionOrResult<TInput, TOutput, TValue> : IValueMatchResult<TInput, TOutput, TValue>
    {
        IValueMatchResult<TInput, TOutput, TValue> Where(Func<TValue, bool> predicate);
    }
}
