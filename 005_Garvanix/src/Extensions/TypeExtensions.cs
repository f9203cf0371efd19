/*
 * Reverses IsAssignableFrom so the tested type reads first, and wraps IsDefined to check for an
 * attribute, optionally including inherited attributes.
 */
using System;

namespace Garvanix.Extensions
{
    public static class TypeExtensions
    {
        public static bool IsAssignableTo(this Type type, Type target)
        {
            return target.IsAssignableFrom(type);
        }

        public static bool HasAttribute<TAttribute>(this Type type, bool inherit) where TAttribute : Attribute
        {
            return type.IsDefined(typeof(TAttribute), inherit);
        }
    }
}
