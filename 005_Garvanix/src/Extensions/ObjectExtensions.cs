/*
 * Generic helpers for casting with conversion, membership tests, default equality and wrapping a
 * single value as a sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanix.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// A cast; a value of another convertible type (number, string, date) is converted.
        /// </summary>
        public static T To<T>(this object value)
        {
            // A value already of type T is returned by a direct cast. Otherwise a Nullable target
            // is reduced to its underlying type, so "5" requested as int? becomes 5 through
            // Convert.ChangeType. Enums skip conversion and reach the plain cast below.
            if (value is T)
                return (T)value;
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type) && !type.IsEnum)
                return (T)Convert.ChangeType(value, type);
            return (T)value;
        }

        public static bool IsIn<T>(this T value, params T[] values)
        {
            return values.Contains(value);
        }

        public static bool IsIn<T>(this T value, IEnumerable<T> values)
        {
            return values.Contains(value);
        }

        public static bool DefaultEquals<T>(this T value, T other)
        {
            return EqualityComparer<T>.Default.Equals(value, other);
        }

        public static IEnumerable<T> ToEnumerable<T>(this T value)
        {
            return new[] { value };
        }
    }
}
