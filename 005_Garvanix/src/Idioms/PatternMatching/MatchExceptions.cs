/*
 * Exceptions for a match that ends with no applicable pattern. Each keeps the unmatched subject,
 * either the value or the MatchedCount category, in a public readonly field and also formats it
 * into the message.
 */
using System;


namespace Garvanix.Idioms.PatternMatching
{
    public sealed class IncompleteValueMatchException : Exception
    {
        public readonly object Value;

        public IncompleteValueMatchException(object value) : base(string.Format("Unable to find any suitable pattern for value: '{0}'.", value))
        {
            Value = value;
        }
    }

    public sealed class IncompleteCountMatchException : Exception
    {
        public readonly MatchedCount Count;

        public IncompleteCountMatchException(MatchedCount count) : base(string.Format("Unable to find any suitable pattern for the following matched count: '{0}'.", count))
        {
            Count = count;
        }
    }
}
