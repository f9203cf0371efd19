/*
 * Count-based cases on a sequence: empty (as Unit), one element, many (as an ICachedEnumerable),
 * or an exact count (as an IStoredEnumerable).
 */
using Garvanix.Collections;

namespace Garvanix.Idioms.PatternMatching
{
    public interface ICountPattern<TElem, TOutput>
    {
        ICountMatchResult<TElem, TOutput, Unit> Empty();

        ICountMatchResult<TElem, TOutput, TElem> Single();

        ICountMatchResult<TElem, TOutput, ICachedEnumerable<TElem>> Many();

        ICountMatchResult<TElem, TOutput, IStoredEnumerable<TElem>> Const(int count);
    }
}
