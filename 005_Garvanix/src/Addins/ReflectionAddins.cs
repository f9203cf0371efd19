/*
 * Reflection helpers that scan the assemblies loaded in the current app domain for types,
 * tolerating assemblies whose types cannot all be loaded. SafeGetTypes is the shared filter:
 * GetTypes and GetDescendantTypes feed through it, and GetDescendants instantiates what
 * GetDescendantTypes finds. Most results are deferred LINQ queries, so type scanning and instance
 * creation happen again on each enumeration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Garvanix.Extensions;
using Garvanix.Idioms.FunctionalOperations;
using Garvanix.Idioms.OptionalValues;

namespace Garvanix.Addins
{
    public static class ReflectionAddins
    {
        public static IEnumerable<Assembly> GetAssemblies()
        {
            return AppDomain.CurrentDomain.GetAssemblies();
        }

        public static IEnumerable<Type> GetTypes()
        {
            return GetAssemblies().SelectMany(SafeGetTypes);
        }

        public static IEnumerable<Type> SafeGetTypes(Assembly assembly)
        {
            var result = new List<Type>();

            var types = AnonymousFunction.Call<IEnumerable<Type>>(() =>
            {
                try
                {
                    return assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // Types that failed to load appear as null entries, and only the loaded ones
                    // are kept.
                    return ex.Types.Where(t => t != null);
                }
            });

            foreach (var type in types)
            {
                try
                {
                    // Types outside any namespace are dropped. A type whose Namespace read throws
                    // either caught exception is skipped.
                    if (type.Namespace != null)
                    {
                        result.Add(type);
                    }
                }
                catch (FileNotFoundException)
                {
                }
                catch (FileLoadException)
                {
                }
            }

            return result;
        }

        public static Option<T> SafeDoWithType<T>(Type type, Func<Type, T> func)
        {
            try
            {
                // Only FileNotFoundException is turned into None; other exceptions from func
                // propagate.
                return Option.Some(func(type));
            }
            catch (FileNotFoundException)
            {
                return Option.None;
            }
        }

        public static Option<Type> FindType(string fullName)
        {
            return GetAssemblies()
                .Select(a => a.GetType(fullName))
                .OptionalSingle(t => t != null);
        }

        public static IEnumerable<Type> GetDescendantTypes(Type baseType, Assembly assembly = null, bool includeAbstract = false)
        {
            return (assembly != null ? SafeGetTypes(assembly) : GetTypes())
                .Where(t => IsDescendant(t, baseType, includeAbstract));
        }

        private static bool IsDescendant(Type type, Type baseType, bool includeAbstract)
        {
            // Excludes baseType itself. Abstract types, interfaces included, are also excluded
            // unless includeAbstract is set.
            return TypeExtensions.IsAssignableTo(type, baseType)
                && (includeAbstract || !type.IsAbstract)
                && type != baseType;
        }

        public static IEnumerable<T> GetDescendants<T>(Assembly assembly = null, bool includeAbstract = false, Func<Type, bool> typePredicate = null)
        {
            var types = GetDescendantTypes(typeof(T), assembly, includeAbstract);

            if (typePredicate != null)
            {
                types = types.Where(typePredicate);
            }

            // Each type needs a public parameterless constructor. A new instance is created every
            // time the sequence is enumerated.
            return types.Select(t => Activator.CreateInstance(t).To<T>());
        }
    }
}
