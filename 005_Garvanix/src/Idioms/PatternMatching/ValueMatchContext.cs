/*
 * Holds the input of one fluent value match and evaluates its patterns in call order. Each pattern
 * method runs its matcher at once against the input, boxed as object, and hands the resulting
 * Option to a ValuePatternContext, whose Select or Invoke writes the branch output into Result.
 * Once Result has a value, every later pattern method returns a DummyValuePatternContext and skips
 * matching, so the first selected branch wins. ElseSelect, ElseInvoke or NoElse ends the chain and
 * reads Result.
 */
using System;
using System.Text.RegularExpressions;
using Garvanix.Extensions;
using Garvanix.Idioms.ErrorHandling;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Idioms.PatternMatching
{
	internal sealed class ValueMatchContext<TInput, TOutput> : ISubsequentValuePattern<TInput, TOutput>, IValuePattern<TInput, TOutput>
	{
		private readonly TInput _value;
		
		/// <summary>
		/// Left at its default here; ValuePatternContext.Select and Invoke are its only writers,
		/// and the Result.HasValue checks test for that write.
		/// </summary>
		public Option<TOutput> Result;

		public ValueMatchContext(TInput value)
		{
			_value = value;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> Const<TValue>(TValue pattern)
		{
			// This same check opens every pattern method and keeps a settled match from running
			// another matcher or selector.
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchConst(_value, pattern));
		}

		private static Option<TValue> MatchConst<TValue>(object value, TValue pattern)
		{
			// The input arrives boxed, so the test is on its runtime type: an int input 3 matches
			// Const(3) but not Const(3L), because a boxed int is not a long.
			if (value is TValue)
			{
				var typedValue = (TValue)value;
				return typedValue.DefaultEquals(pattern)
					? new Option<TValue>(typedValue)
					: Option<TValue>.None;
			}

			// A null input is never TValue, so it matches only a null pattern, giving Some holding
			// null.
			return value == null && pattern == null
				? new Option<TValue>((TValue)value)
				: Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> Type<TValue>()
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchType<TValue>(_value));
		}

		private static Option<TValue> MatchType<TValue>(object value)
		{
			// Null never matches a type pattern, because is is false for null.
			if (value is TValue)
			{
				var typedValue = (TValue)value;
				return new Option<TValue>(typedValue);
			}

			return Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TInput> Null()
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TInput>)new DummyValuePatternContext<TInput, TOutput, TInput>(this)
				: new ValuePatternContext<TInput, TOutput, TInput>(this, MatchNull(_value));
		}

		/// <summary>
		/// Tests the input without boxing; for a non-nullable value-type TInput this always gives
		/// None, and on a match the payload is the null input itself.
		/// </summary>
		private static Option<TValue> MatchNull<TValue>(TValue value)
		{
			return value != null
				? Option<TValue>.None
				: new Option<TValue>(value);
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> Some<TValue>()
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchSome<TValue>(_value));
		}

		private static Option<TValue> MatchSome<TValue>(object value)
		{
			var optionValue = value as IOption;
			// Needs an IOption holding a non-null value whose runtime type is assignable to
			// TValue; an option holding null never matches.
			return optionValue != null
				? optionValue.HasValue && optionValue.Value != null && typeof(TValue).IsAssignableFrom(optionValue.Value.GetType())
					? new Option<TValue>((TValue)optionValue.Value)
					: Option<TValue>.None
				: Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> Some<TValue>(TValue pattern)
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchSome(_value, pattern));
		}

		private static Option<TValue> MatchSome<TValue>(object value, TValue pattern)
		{
			var optionValue = value as IOption;
			return optionValue != null
				? optionValue.HasValue && optionValue.Value.DefaultEquals((object)pattern)
					? new Option<TValue>((TValue)optionValue.Value)
					: Option<TValue>.None
				: Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, Unit> None()
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, Unit>)new DummyValuePatternContext<TInput, TOutput, Unit>(this)
				: new ValuePatternContext<TInput, TOutput, Unit>(this, MatchNone(_value));
		}

		private static Option<Unit> MatchNone(object value)
		{
			var optionValue = value as IOption;
			return optionValue != null
				? !optionValue.HasValue
					? new Option<Unit>(Unit.Value)
					: Option<Unit>.None
				: Option<Unit>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> ResultValue<TValue>()
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchResultValue<TValue>(_value));
		}

		private static Option<TValue> MatchResultValue<TValue>(object value)
		{
			var resultValue = value as IResult;
			return resultValue != null
				? resultValue.IsValue && resultValue.Value != null && typeof(TValue).IsAssignableFrom(resultValue.ValueType)
					? new Option<TValue>((TValue)resultValue.Value)
					: Option<TValue>.None
				: Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> ResultValue<TValue>(TValue pattern)
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchResultValue(_value, pattern));
		}

		private static Option<TValue> MatchResultValue<TValue>(object value, TValue pattern)
		{
			var resultValue = value as IResult;
			return resultValue != null
				? resultValue.IsValue && resultValue.Value.DefaultEquals((object)pattern)
					? new Option<TValue>((TValue)resultValue.Value)
					: Option<TValue>.None
				: Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> ResultError<TValue>()
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchResultError<TValue>(_value));
		}

		private static Option<TValue> MatchResultError<TValue>(object value)
		{
			var resultValue = value as IResult;
			return resultValue != null
				? !resultValue.IsValue && resultValue.Error != null && typeof(TValue).IsAssignableFrom(resultValue.ErrorType)
					? new Option<TValue>((TValue)resultValue.Error)
					: Option<TValue>.None
				: Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> ResultError<TValue>(TValue pattern)
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, MatchResultError(_value, pattern));
		}

		private static Option<TValue> MatchResultError<TValue>(object value, TValue pattern)
		{
			var resultValue = value as IResult;
			return resultValue != null
				? !resultValue.IsValue && resultValue.Error.DefaultEquals((object)pattern)
					? new Option<TValue>((TValue)resultValue.Error)
					: Option<TValue>.None
				: Option<TValue>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, Match> Regex(Regex regex)
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, Match>)new DummyValuePatternContext<TInput, TOutput, Match>(this)
				: new ValuePatternContext<TInput, TOutput, Match>(this, MatchRegex(_value, regex));
		}

		private static Option<Match> MatchRegex(object value, Regex regex)
		{
			var stringValue = value as string;
			// A non-string input, including null, gives None; otherwise only a successful match
			// yields the Match.
			return stringValue != null
				? regex.Match(stringValue).ToSomeIfSuccess()
				: Option<Match>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, Match> Regex(string pattern)
		{
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, Match>)new DummyValuePatternContext<TInput, TOutput, Match>(this)
				: new ValuePatternContext<TInput, TOutput, Match>(this, MatchRegex(_value, pattern));
		}

		private static Option<Match> MatchRegex(object value, string pattern)
		{
			var stringValue = value as string;
			// Uses the static Regex.Match with the pattern text, so an invalid pattern throws
			// ArgumentException when this branch is evaluated.
			return stringValue != null
				? System.Text.RegularExpressions.Regex.Match(stringValue, pattern).ToSomeIfSuccess()
				: Option<Match>.None;
		}

		public IValueConditionOrResult<TInput, TOutput, TValue> Custom<TValue>(Func<TInput, Option<TValue>> matchFunc)
		{
			// matchFunc is called only while no branch has selected; after that it is skipped
			// entirely.
			return Result.HasValue
				? (IValueConditionOrResult<TInput, TOutput, TValue>)new DummyValuePatternContext<TInput, TOutput, TValue>(this)
				: new ValuePatternContext<TInput, TOutput, TValue>(this, matchFunc(_value));
		}

		public TOutput ElseSelect(Func<TInput, TOutput> selector)
		{
			// The fallback receives the original input, not any matched value.
			return Result.HasValue
				? Result.Value
				: selector(_value);
		}

		public TOutput ElseInvoke(Action<TInput> selector)
		{
			// When no branch selected, returns Unit cast to TOutput, so it suits matches started
			// with NoResult.
			return Result.HasValue
				? Result.Value
				: Helpers.ExecuteActionSelector<TInput, TOutput>(_value, selector);
		}

		public TOutput NoElse()
		{
			// Throws IncompleteValueMatchException carrying the input when no branch produced a
			// result.
			if (!Result.HasValue)
				throw new IncompleteValueMatchException(_value);
			return Result.Value;
		}
	}
}
