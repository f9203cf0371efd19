/*
 * Value-based cases for fluent matching. Each method starts a case against the input: an equal
 * constant, a type, null, an option's presence or absence, a result's value or error, or a regex
 * match. The case may take a Where guard and then a selector or action; after that,
 * ISubsequentValuePattern allows more cases or an ending. Custom lets a function decide the match
 * by returning an optional value.
 */
using System;
using System.Text.RegularExpressions;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Idioms.PatternMatching
{
    public interface IValuePattern<TInput, TOutput>
    {
        IValueConditionOrResult<TInput, TOutput, TValue> Const<TValue>(TValue pattern);

        IValueConditionOrResult<TInput, TOutput, TValue> Type<TValue>();

        IValueConditionOrResult<TInput, TOutput, TInput> Null();

        IValueConditionOrResult<TInput, TOutput, TValue> Some<TValue>();

        IValueConditionOrResult<TInput, TOutput, TValue> Some<TValue>(TValue pattern);

        IValueConditionOrResult<TInput, TOutput, Unit> None();

        IValueConditionOrResult<TInput, TOutput, TValue> ResultValue<TValue>();

        IValueConditionOrResult<TInput, TOutput, TValue> ResultValue<TValue>(TValue pattern);

        IValueConditionOrResult<TInput, TOutput, TValue> ResultError<TValue>();

        IValueConditionOrResult<TInput, TOutput, TValue> ResultError<TValue>(TValue pattern);

        IValueConditionOrResult<TInput, TOutput, Match> Regex(Regex regex);

        IValueConditionOrResult<TInput, TOutput, Match> Regex(string pattern);

        IValueConditionOrResult<TInput, TOutput, TValue> Custom<TValue>(Func<TInput, Option<TValue>> matchFunc);
    }
}
