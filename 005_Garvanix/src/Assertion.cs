/*
 * Guard helpers that throw ExpectationFailedException when a check fails. True and False test a
 * boolean, and NotNull tests a reference and hands the same value back so the check can wrap an
 * expression inline.
 */
using System;
using System.Diagnostics.CodeAnalysis;


namespace Garvanix
{
    [SuppressMessage("Microsoft.Naming", "CA1032:ImplementStandardExceptionConstructors")]
    public sealed class ExpectationFailedException : Exception
    {
        public ExpectationFailedException() : base("Expectation failed.") { }

        public ExpectationFailedException(string message) : base(message) { }
    }

    public static class Expect
    {
        public static void True(bool condition)
        {
            if (!condition)
                throw new ExpectationFailedException();
        }

        public static void True(bool condition, string message)
        {
            if (!condition)
                throw new ExpectationFailedException(message);
        }

        public static void False(bool condition)
        {
            if (condition)
                throw new ExpectationFailedException();
        }

        public static void False(bool condition, string message)
        {
            if (condition)
                throw new ExpectationFailedException(message);
        }

        /// <summary>
        /// Returns the argument unchanged on success, as in var s = Expect.NotNull(input). The
        /// class constraint keeps value types out, since they can never be null.
        /// </summary>
        public static T NotNull<T>(T value) where T : class
        {
            if (value == null)
                throw new ExpectationFailedException("Value can't be null.");
            return value;
        }

        public static T NotNull<T>(T value, string message) where T : class
        {
            if (value == null)
                throw new ExpectationFailedException(message);
            return value;
        }
    }
}
