/*
 * Turns regex results into Options: a whole match or a numbered group yields a value only when it
 * succeeded.
 */
using System;
using System.Text.RegularExpressions;

namespace Garvanix.Idioms.OptionalValues
{
	public static class MatchExtensions
	{
		public static Option<Match> ToSomeIfSuccess(this Match match)
		{
			return match.Success
				? new Option<Match>(match)
				: Option<Match>.None;
		}

		/// <summary>
		/// An index with no such group gets a failed Group from the indexer, so this returns None
		/// rather than throwing.
		/// </summary>
		public static Option<string> OptionalGroupValue(this Match match, int index)
		{
			return match.Groups[index].Success
				? new Option<string>(match.Groups[index].Value)
				: Option<string>.None;
		}

		/// <summary>
		/// The selector runs only for a successful group.
		/// </summary>
		public static Option<T> OptionalGroupValue<T>(this Match match, int index, Func<string, T> selector)
		{
			return match.Groups[index].Success
				? new Option<T>(selector(match.Groups[index].Value))
				: Option<T>.None;
		}
	}
}
