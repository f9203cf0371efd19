using System;
using System.Xml.Linq;

namespace Dorvanex.ApplicationUpdater.Internal
{
	internal static class XElementExtensions
	{
		/// <summary>
		/// Converts the attribute's value, or gives defaultValue when the attribute is absent.
		/// </summary>
		public static T GetOptionalAttributeValue<T>(this XElement element, string name, Func<string, T> convert, T defaultValue)
		{
			var attribute = element.Attribute(name);
			return attribute != null ? convert(attribute.Value) : defaultValue;
		}
	}
}
