/*
 * Implements a fluent match on how many elements a sequence has. MatchCount().As<T>() or
 * NoResult() starts a CountMatchContext. Empty, Single, Many and Const(n) each test the count and
 * return a stage whose Select or Invoke supplies the output, and ElseSelect, ElseInvoke or NoElse
 * end the chain. One context is shared by every stage and keeps the first output produced in
 * Result; once Result is set, later patterns return DummyCountPatternContext, so their selectors
 * never run. The cache is freed by each terminal method and whenever a pattern method or stage
 * selector throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanix.Collections;
using Garvanix.Extensions;
using Garvanix.Idioms.OptionalValues;


namespace Garvanix.Idioms.PatternMatching
{
    internal sealed class CountMatchContext<TElem, TOutput> :
        ISubsequentCountPattern<TElem, TOutput>, ICountPattern<TElem, TOutput>
    {
        private readonly IEnumerable<TElem> _source;
        private readonly ICachedEnumerable<TElem> _cachedSource;
        /// <summary>
        /// Stays empty until a matching stage's selector runs. The first match wins because each
        /// later pattern checks HasValue before testing.
        /// </summary>
        public Option<TOutput> Result;

        public CountMatchContext(IEnumerable<TElem> enumerable)
        {
            _source = enumerable;
            // Count tests probe this cached view, while the original sequence is kept for the Else
            // selectors.
            _cachedSource = enumerable.EnsureCached();
        }

        /// <summary>
        /// Reaching any terminal method releases the cache, because each one calls this in finally.
        /// </summary>
        internal void Free()
        {
            _cachedSource.Dispose();
        }

        public ICountMatchResult<TElem, TOutput, Unit> Empty()
        {
            try
            {
                return Result.HasValue
                    ? (ICountMatchResult<TElem, TOutput, Unit>)new DummyCountPatternContext<TElem, TOutput, Unit>(this)
                    : new CountPatternContext<TElem, TOutput, Unit>(this, MatchEmpty());
            }
            catch
            {
                Free();
                throw;
            }
        }

        private Option<Unit> MatchEmpty()
        {
            return _cachedSource.IsEmpty() ? Unit.Value : default(Option<Unit>);
        }

        public ICountMatchResult<TElem, TOutput, TElem> Single()
        {
            try
            {
                return Result.HasValue
                    ? (ICountMatchResult<TElem, TOutput, TElem>)new DummyCountPatternContext<TElem, TOutput, TElem>(this)
                    : new CountPatternContext<TElem, TOutput, TElem>(this, MatchSingle());
            }
            catch
            {
                Free();
                throw;
            }
        }

        private Option<TElem> MatchSingle()
        {
            // Taking two elements is enough to tell exactly one from more. {7} gives length 1 and
            // matches 7, while {7, 8} gives length 2 and no match.
            var takenTwo = _cachedSource.Take(2).ToArray();

            return takenTwo.Length == 1 ? takenTwo[0] : default(Option<TElem>);
        }

        public ICountMatchResult<TElem, TOutput, ICachedEnumerable<TElem>> Many()
        {
            try
            {
                return Result.HasValue
                    ? (ICountMatchResult<TElem, TOutput, ICachedEnumerable<TElem>>)new DummyCountPatternContext<TElem, TOutput, ICachedEnumerable<TElem>>(this)
                    : new CountPatternContext<TElem, TOutput, ICachedEnumerable<TElem>>(this, MatchMany());
            }
            catch
            {
                Free();
                throw;
            }
        }

        private Option<ICachedEnumerable<TElem>> MatchMany()
        {
            // Matches two or more elements and yields the whole cached sequence, not just the
            // first two.
            return _cachedSource.Take(2).Count() == 2 ? _cachedSource.ToSome() : default(Option<ICachedEnumerable<TElem>>);
        }

        public ICountMatchResult<TElem, TOutput, IStoredEnumerable<TElem>> Const(int count)
        {
            try
            {
                return Result.HasValue
                    ? (ICountMatchResult<TElem, TOutput, IStoredEnumerable<TElem>>)new DummyCountPatternContext<TElem, TOutput, IStoredEnumerable<TElem>>(this)
                    : new CountPatternContext<TElem, TOutput, IStoredEnumerable<TElem>>(this, MatchConst(count));
            }
            catch
            {
                Free();
                throw;
            }
        }

        private Option<IStoredEnumerable<TElem>> MatchConst(int count)
        {
            // Taking count + 1 detects overshoot. Const(3) on five elements takes four, so Count
            // is 4 and the pattern fails; on exactly three elements it takes three and matches. A
            // negative count takes nothing and so never matches.
            var taken = _cachedSource.Take(count + 1).StoredCopy();

            return taken.Count == count ? taken : default(Option<IStoredEnumerable<TElem>>);
        }

        public TOutput ElseSelect(Func<IEnumerable<TElem>, TOutput> selector)
        {
            try
            {
                // With no match, the selector receives the original sequence rather than the
                // cached one. Free runs whether or not the selector throws.
                return Result.HasValue ? Result.Value : selector.Invoke(_source);
            }
            finally
            {
                Free();
            }
        }

        public TOutput ElseInvoke(Action<IEnumerable<TElem>> selector)
        {
            try
            {
                return Result.HasValue ? Result.Value : Helpers.ExecuteActionSelector<IEnumerable<TElem>, TOutput>(_source, selector);
            }
            finally
            {
                Free();
            }
        }

        public TOutput NoElse()
        {
            try
            {
                // No pattern produced a value, so the count is classified again to put into the
                // exception.
                if (!Result.HasValue)
                    throw new IncompleteCountMatchException(GetMatchedCount());
                return Result.Value;
            }
            finally
            {
                Free();
            }
        }

        /// <summary>
        /// Empty, Single and Many together cover zero, one, and two or more elements, so for a
        /// sequence that reads the same each time, one of them matches before the final throw.
        /// </summary>
        private MatchedCount GetMatchedCount()
        {
            if (MatchEmpty().HasValue)
                return MatchedCount.Empty;
            if (MatchSingle().HasValue)
                return MatchedCount.Single;
            if (MatchMany().HasValue)
                return MatchedCount.Many;
            throw new SpanishInquisitionException("It seems like there's a match but nothing matched.");
        }
    }

    internal sealed class CountPatternContext<TElem, TOutput, TValue> : ICountMatchResult<TElem, TOutput, TValue>
    {
        private readonly CountMatchContext<TElem, TOutput> _matchContext;
        private readonly Option<TValue> _matchedValue;

        public CountPatternContext(CountMatchContext<TElem, TOutput> matchContext, Option<TValue> matchedValue)
        {
            _matchContext = matchContext;
            _matchedValue = matchedValue;
        }

        /// <summary>
        /// Runs the selector only if this stage's pattern matched, and stores its output in the
        /// shared context. The context is returned so the chain can continue.
        /// </summary>
        public ISubsequentCountPattern<TElem, TOutput> Select(Func<TValue, TOutput> selector)
        {
            try
            {
                if (_matchedValue.HasValue)
                    _matchContext.Result = selector.Invoke(_matchedValue.Value);
                return _matchContext;
            }
            catch
            {
                _matchContext.Free();
                throw;
            }
        }

        public ISubsequentCountPattern<TElem, TOutput> Invoke(Action<TValue> selector)
        {
            try
            {
                if (_matchedValue.HasValue)
                    _matchContext.Result = Helpers.ExecuteActionSelector<TValue, TOutput>(_matchedValue.Value, selector);
                return _matchContext;
            }
            catch
            {
                _matchContext.Free();
                throw;
            }
        }
    }

    internal sealed class DummyCountPatternContext<TElem, TOutput, TValue> : ICountMatchResult<TElem, TOutput, TValue>
    {
        private readonly CountMatchContext<TElem, TOutput> _matchContext;

        public DummyCountPatternContext(CountMatchContext<TElem, TOutput> matchContext)
        {
            _matchContext = matchContext;
        }

        /// <summary>
        /// Reached only after an earlier stage has set Result; the selector is ignored so that the
        /// first output is kept.
        /// </summary>
        public ISubsequentCountPattern<TElem, TOutput> Select(Func<TValue, TOutput> selector)
        {
            return _matchContext;
        }

        public ISubsequentCountPattern<TElem, TOutput> Invoke(Action<TValue> selector)
        {
            return _matchContext;
        }
    }

    public static class EnumerableExtensions
    {
        public static CountMatchWrapper<TElem> MatchCount<TElem>(this IEnumerable<TElem> enumerable)
        {
            return new CountMatchWrapper<TElem>(enumerable);
        }

        public struct CountMatchWrapper<TElem>
        {
            private readonly IEnumerable<TElem> _enumerable;

            public CountMatchWrapper(IEnumerable<TElem> enumerable)
            {
                _enumerable = enumerable;
            }

            /// <summary>
            /// TOutput fixes the type that every Select must return; NoResult uses Unit instead.
            /// </summary>
            public ICountPattern<TElem, TOutput> As<TOutput>()
            {
                return new CountMatchContext<TElem, TOutput>(_enumerable);
            }

            public ICountPattern<TElem, Unit> NoResult()
            {
                return new CountMatchContext<TElem, Unit>(_enumerable);
            }
        }
    }
}
