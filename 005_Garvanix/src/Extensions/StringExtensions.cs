using System;

namespace Garvanix.Extensions
{
    public static class StringExtensions
    {
        public static string Fmt(this string format, params object[] args)
        {
            return string.Format(format, args);
        }

        /// <summary>
        /// As Fmt, where {N} stands for a line break.
        /// </summary>
        public static string FmtEx(this string format, params object[] args)
        {
            return string.Format(format.Replace("{N}", Environment.NewLine), args);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsNotNullOrEmpty(this string value)
        {
            return !string.IsNullOrEmpty(value);
        }

        /// <summary>
        /// The first count characters; a shorter string is returned whole.
        /// </summary>
        public static string Left(this string value, int count)
        {
            return value.Length <= count ? value : value.Substring(0, count);
        }

        /// <summary>
        /// The last count characters; a shorter string is returned whole.
        /// </summary>
        public static string Right(this string value, int count)
        {
            return value.Length <= count ? value : value.Substring(value.Length - count);
        }

        public static string[] Split(this string value, string separator)
        {
            return value.Split(new[] { separator }, StringSplitOptions.None);
        }

        public static string[] Split(this string value, string separator, int count)
        {
            return value.Split(new[] { separator }, count, StringSplitOptions.None);
        }
    }
}
