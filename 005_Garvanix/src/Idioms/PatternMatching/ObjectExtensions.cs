/*
 * Entry point for value matching: MatchValue captures the input, and the wrapper fixes the output
 * type, As<TOutput> for a producing match or NoResult for Unit, each call starting a fresh match
 * context.
 */
using Garvanix.Extensions;
using Garvanix.Idioms.ErrorHandling;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Idioms.PatternMatching
{
	public static class ObjectExtensions
	{
		public struct ValueMatchWrapper<TInput>
		{
			private readonly TInput _value;

			public ValueMatchWrapper(TInput value)
			{
				_value = value;
			}

			public IValuePattern<TInput, TOutput> As<TOutput>()
			{
				return new ValueMatchContext<TInput, TOutput>(_value);
			}

			public IValuePattern<TInput, Unit> NoResult()
			{
				return new ValueMatchContext<TInput, Unit>(_value);
			}
		}

		public static ValueMatchWrapper<TInput> MatchValue<TInput>(this TInput value)
		{
			return new ValueMatchWrapper<TInput>(value);
		}
	}
}
