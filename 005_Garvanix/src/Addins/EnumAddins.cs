/*
 * Generic wrappers over System.Enum that cast results to T. T is unconstrained, so a non-enum T
 * fails at run time inside the Enum calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanix.Addins
{
    public static class EnumAddins
    {
        public static string GetName<T>(T value)
        {
            return Enum.GetName(typeof(T), value);
        }

        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        public static T Parse<T>(string value)
        {
            // Matching is case-sensitive, and an unknown name throws ArgumentException.
            return (T)Enum.Parse(typeof(T), value);
        }

        public static T ToObject<T>(object value)
        {
            return (T)Enum.ToObject(typeof(T), value);
        }
    }
}
