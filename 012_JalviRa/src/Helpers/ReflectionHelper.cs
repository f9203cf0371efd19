/*
 * Helpers that test whether a value is a non-generic list and that write or read a public property
 * by name, looking it up on the target's runtime type.
 */
using System.Collections;

namespace JalviRa.Helpers
{
    public static class ReflectionHelperCommon
    {
        public static bool IsList(object value)
        {
            return value is IList;
        }
    }

    public static class ReflectionHelper
    {
        /// <summary>
        /// Записать значение публичного свойства по имени
        /// </summary>
        public static void SetPublicPropertyValue(object target, string propertyName, object value)
        {
            // GetProperty returns null when no public property has that name, so the SetValue call
            // then throws NullReferenceException.
            target.GetType().GetProperty(propertyName).SetValue(target, value, null);
        }

        /// <summary>
        /// Прочитать значение публичного свойства по имени
        /// </summary>
        public static T GetPublicPropertyValue<T>(this object target, string propertyName)
        {
            // The cast is an unboxing cast for value types, so T must match the property type
            // exactly; for example, an int property read as long throws InvalidCastException.
            return (T)target.GetType().GetProperty(propertyName).GetValue(target, null);
        }
    }
}
