/*
 * No-op branch handed out once the match already has a result: Where skips its predicate, Select
 * and Invoke skip their delegates, and all return the shared match context, so later branches
 * neither run user code nor overwrite the stored Result.
 */
using System;
using Garvanix.Idioms.ErrorHandling;

namespace Garvanix.Idioms.PatternMatching
{
	internal sealed class DummyValuePatternContext<TInput, TOutput, TValue> : IValueConditionOrResult<TInput, TOutput, TValue>, IValueMatchResult<TInput, TOutput, TValue>
	{
		private readonly ValueMatchContext<TInput, TOutput> _matchContext;

		public DummyValuePatternContext(ValueMatchContext<TInput, TOutput> matchContext)
		{
			_matchContext = matchContext;
		}

		public IValueMatchResult<TInput, TOutput, TValue> Where(Func<TValue, bool> predicate)
		{
			return this;
		}

		public ISubsequentValuePattern<TInput, TOutput> Select(Func<TValue, TOutput> selector)
		{
			return _matchContext;
		}

		public ISubsequentValuePattern<TInput, TOutput> Invoke(Action<TValue> selector)
		{
			return _matchContext;
		}
	}
}
