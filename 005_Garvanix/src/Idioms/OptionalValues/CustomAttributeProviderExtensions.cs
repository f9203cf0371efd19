/*
 * Fetches at most one attribute of type T from the provider and gives None when there is none;
 * SingleOrDefault throws if several are present.
 */
using System.Linq;
using System.Reflection;

namespace Garvanix.Idioms.OptionalValues
{
	public static class CustomAttributeProviderExtensions
	{
		public static Option<T> OptionalAttribute<T>(this ICustomAttributeProvider provider, bool inherit) where T : System.Attribute
		{
			return ((T)provider.GetCustomAttributes(typeof(T), inherit).SingleOrDefault()).ToSomeIfNotNull();
		}
	}
}
