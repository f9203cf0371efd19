/*
 * Decides whether a value is empty: null is empty, a list is empty when every item is (recursing
 * into nested lists), and a scalar is empty when it equals its type's blank value. For example, a
 * list of "", 0 and null is empty, while a list of "" and 5 is not.
 */
using System;
using System.Collections;
using JalviRa.Helpers;

namespace JalviRa.EmptyCheck
{
    /// <summary>
    /// Реализации Empty-функциональности
    /// </summary>
    internal class EmptySectionImpl
    {
        /// <summary>
        /// Рекурсивная проверка на пустоту
        /// </summary>
        /// <param name="baseObject">проверяемое значение</param>
        /// <returns>true - если значение пустое, false - если не пустое</returns>
        public static bool IsEmptySection(object baseObject)
        {
            if(baseObject == null)
                return true;
            if (ReflectionHelperCommon.IsList(baseObject))
            {
                var collection = (IList)baseObject;
                foreach (object value in collection)
                {
                    // Nested lists go through the same recursion, and the first non-empty item
                    // ends the loop with false.
                    bool isEmptySection = EmptySectionImpl.IsEmptySection(value);
                    if (!isEmptySection)
                        return isEmptySection;
                }
            }
            else
            {
                return IsEmptyValue(baseObject);
            }
            // Reached by a list that has no items or only empty ones.
            return true;
        }
        
        public static bool IsEmptyValue(object value)
        {
            if (value == null)
                return true;
            if (value is string)
                return string.IsNullOrEmpty(value.ToString());
            if (value is double)
                return SMath.IsEqual(value,0);
            if (value is int)
                return (int)value == 0;
            if (value is decimal)
                return (decimal)value == 0M;
            if (value is bool)
                return !(bool)value;
            // Any other type, and any DateTime other than MinValue, counts as non-empty.
            return value is DateTime && (DateTime)value == DateTime.MinValue;
        }
    }
}
