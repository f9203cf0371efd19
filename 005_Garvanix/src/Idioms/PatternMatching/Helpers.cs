/*
 * Runs an action and returns Unit as TOutput; the double cast succeeds only when TOutput can hold
 * Unit, such as the Unit output chosen by NoResult.
 */
using System;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Idioms.PatternMatching
{
	internal static class Helpers
	{
		public static TOutput ExecuteActionSelector<TInput, TOutput>(TInput value, Action<TInput> selector)
		{
			selector(value);
			return (TOutput)(object)Unit.Value;
		}
	}
}
