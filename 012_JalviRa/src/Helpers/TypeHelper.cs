/*
 * Answers reflection questions about a Type: its default value, whether it subclasses given types,
 * whether it is numeric and whether it is a nullable enum.
 */
using System;
using System.Linq;

namespace JalviRa.Helpers
{
    public static class TypeHelper
    {
        public static object GetDefaultValue(this Type t)
        {
            // Non-nullable value types get a zero-filled instance such as 0 or false; reference
            // types and Nullable<T> give null.
            if (t.IsValueType && Nullable.GetUnderlyingType(t) == null)
               return Activator.CreateInstance(t);

            return null;
        }
        /// <summary>
        /// Does the type derive from base-type
        /// </summary>
        /// <param name="iDescendantType"></param>
        /// <param name="iTypes"></param>
        /// <returns></returns>
        public static bool IsDescendantOfAnyType(this Type iDescendantType, params Type[] iTypes)
        {
            // IsSubclassOf is strict, so neither the type itself nor an implemented interface
            // counts.
            return iTypes.Any(iDescendantType.IsSubclassOf);
        }

        public static bool IsNumericType(this Type iType)
        {
            // Type.GetTypeCode maps an enum to the code of its underlying integer type, so enums
            // count as numeric here. int? maps to Object and char to Char, and both give false.
            switch (Type.GetTypeCode(iType))
            {
                case TypeCode.Byte:
                case TypeCode.SByte:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.Decimal:
                case TypeCode.Double:
                case TypeCode.Single:
                    return true;
                default:
                    return false;
            }
        }


        public static bool IsNullableEnum(this Type t)
        {
            Type u = Nullable.GetUnderlyingType(t);
            return (u != null) && u.IsEnum;
        }
    }
}
