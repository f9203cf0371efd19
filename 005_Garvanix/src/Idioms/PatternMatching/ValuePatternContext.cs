/*
 * Live pattern branch: carries the Option a matcher produced and, when Select or Invoke finds a
 * value, stores the branch output in the shared match context's Result.
 */
using System;
using Garvanix.Idioms.ErrorHandling;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Idioms.PatternMatching
{
	internal sealed class ValuePatternContext<TInput, TOutput, TValue> : IValueConditionOrResult<TInput, TOutput, TValue>, IValueMatchResult<TInput, TOutput, TValue>
	{
		private readonly ValueMatchContext<TInput, TOutput> _matchContext;
		private Option<TValue> _matchedValue;

		public ValuePatternContext(ValueMatchContext<TInput, TOutput> matchContext, Option<TValue> matchedValue)
		{
			_matchContext = matchContext;
			_matchedValue = matchedValue;
		}

		public IValueMatchResult<TInput, TOutput, TValue> Where(Func<TValue, bool> predicate)
		{
			// The predicate runs only on a matched value; a false result clears the match, so
			// Select and Invoke then do nothing.
			if (_matchedValue.HasValue && !predicate(_matchedValue.Value))
				_matchedValue = Option<TValue>.None;
			return this;
		}

		public ISubsequentValuePattern<TInput, TOutput> Select(Func<TValue, TOutput> selector)
		{
			// Writing Result is what makes every later pattern on the context return a no-op
			// branch.
			if (_matchedValue.HasValue)
				_matchContext.Result = new Option<TOutput>(selector(_matchedValue.Value));
			return _matchContext;
		}

		public ISubsequentValuePattern<TInput, TOutput> Invoke(Action<TValue> selector)
		{
			if (_matchedValue.HasValue)
				_matchContext.Result = new Option<TOutput>(Helpers.ExecuteActionSelector<TValue, TOutput>(_matchedValue.Value, selector));
			return _matchContext;
		}
	}
}
