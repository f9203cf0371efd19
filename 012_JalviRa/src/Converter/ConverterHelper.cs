using System;
using System.Globalization;

namespace JalviRa.Converter
{
    public static class ConverterHelper
    {
        /// <summary>
        /// Приведение значения к типу T: null и DBNull дают значение по умолчанию, строка
        /// в число с дробной частью читается и с запятой, и с точкой.
        /// </summary>
        public static T Convert<T>(object value)
        {
            if (value is T)
                return (T)value;
            if (value == null || value is DBNull)
                return default(T);
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(string))
                return (T)(object)value.ToString();
            if (type.IsEnum)
                return (T)(value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value));
            if (value is string && (type == typeof(double) || type == typeof(decimal) || type == typeof(float)))
                return (T)System.Convert.ChangeType(((string)value).Trim().Replace(',', '.'), type, CultureInfo.InvariantCulture);
            return (T)System.Convert.ChangeType(value, type);
        }
    }
}
