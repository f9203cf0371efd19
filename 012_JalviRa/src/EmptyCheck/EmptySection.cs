using System;
using System.Linq;

namespace JalviRa.EmptyCheck
{
    /// <summary>
    /// Класс для определения пустоты какого-либо значения (например значения в поле или свойстве)
    /// </summary>
    public static class EmptySection
    {
        /// <summary>
        /// Объект, отвечающий за проверку значения на пустоту
        /// </summary>
        private static readonly IEmptyValueVerifier _emptyValueVerifier = new EmptyValueVerifier();

        /// <summary>
        /// Рекурсивная проверка на пустоту
        /// </summary>
        /// <param name="baseObject">проверяемое значение</param>
        /// <returns>true - если значение пустое, false - если не пустое</returns>
        public static bool IsEmptySection(object baseObject)
        {
            return _emptyValueVerifier.IsEmptyValue(baseObject);
        }

        /// <summary>
        /// Nulls are skipped and every value is checked without stopping early; no values or only
        /// nulls gives true.
        /// </summary>
        public static bool IsEmptyAllValue(params object[] values)
        {
            var result = true;
            foreach (var value in values.Where(value => value != null))
                result &= IsEmptyValue(value);
            return result;
        }

        /// <summary>
        /// Проверка на пустоту всех объектов
        /// </summary>
        /// <param name="values">объекты</param>
        /// <returns>true - если все объекты пустые, false - если есть хотя бы один непустой</returns>
        public static bool IsEmptyValue(params object[] values)
        {
            // Stops at the first non-empty value; nulls are skipped. The inner call binds to the
            // single-object overload, not back here.
            foreach (var value in values.Where(value => value != null))
                if (!IsEmptyValue(value))
                    return false;
            return true;
        }

        public static bool IsEmptyValue(this object value)
        {
            // Если объект не равен null, попробуем определить, является ли он пустым (возможно даже для объектов типа string)
            return value == null || _emptyValueVerifier.IsEmptyValue(value);
        }

        /// <summary>
        /// Callable on null, which counts as empty.
        /// </summary>
        public static bool IsEmpty(this object value) => value.IsEmptyValue();

        public static string GetValue(object value)
        {
            // An unset date (DateTime.MinValue) prints as an empty string; other dates use the
            // current culture's short format.
            if (value is DateTime)
                return IsEmptyValue(value) ? string.Empty : ((DateTime)value).ToShortDateString();
            return value?.ToString() ?? string.Empty;
        }
    }
}
