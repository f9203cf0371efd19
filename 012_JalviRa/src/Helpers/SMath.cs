/*
 * Rounds numbers half away from zero and compares or combines boxed values whose runtime type is
 * taken from the first argument. IsEqual, IsMore and IsLess first look that type up in
 * SpecialCompare, so a comparer registered there takes priority over the built-in int, double,
 * decimal and DateTime branches. In those built-in branches the second value is passed through
 * ConverterHelper.Convert to the first value's type. Double comparisons allow a tolerance of
 * 0.00001, and every method throws ArgumentException for a type it does not handle.
 */
using System;
using System.Collections.Generic;
using JalviRa.Converter;

namespace JalviRa.Helpers
{
    public static class SMath
    {
        /// <summary>
        /// Custom comparers keyed by the exact runtime type of the first operand. Each receives
        /// both raw values and the ТипПроверки naming the requested check, and its result is
        /// returned as it is. An entry for int, double, decimal or DateTime replaces the built-in
        /// branch for that type. Only the getter is public, so callers add entries to this one
        /// dictionary rather than replace it.
        /// </summary>
        public static Dictionary<Type, Func<object, object, ТипПроверки, bool>> SpecialCompare { get; private set; }

        /// <summary>
        /// Starts empty, so until entries are added every comparison goes through the built-in
        /// branches.
        /// </summary>
        static SMath()
        {
            SpecialCompare = new Dictionary<Type, Func<object, object, ТипПроверки, bool>>();
        }

        /// <summary>
        /// Midpoints go away from zero, so 2.5 gives 3 and -2.5 gives -3, where the default to-even
        /// rounding of Math.Round would give 2 and -2.
        /// </summary>
        public static double Round(double value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }
        public static decimal RoundDecimal(decimal value)
        {
            return Math.Round(value, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Округление с точностью 5 знаков после запятой
        /// Потом округление до заданного числа знаков
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static decimal RoundDecimal(decimal value, int digits)
        {
            // The pre-round to 5 places absorbs tiny representation errors before the final step:
            // 2.4999999 becomes 2.5, which then rounds with digits 0 to 3 instead of 2. Precision
            // beyond 5 places is lost even when digits is larger, and digits outside 0..28 makes
            // Math.Round throw ArgumentOutOfRangeException.
            value = Math.Round(value, 5, MidpointRounding.AwayFromZero);
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// Округление с точностью 5 знаков после запятой
        /// Потом округление до заданного числа знаков
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static double Round(this double value, int digits)
        {
            // Same two-step rounding for doubles, callable as x.Round(2); here Math.Round accepts
            // digits only from 0 to 15.
            value = Math.Round(value, 5, MidpointRounding.AwayFromZero);
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        #region Equals
        /// <summary>
        /// Сравнение в пределах 0.00001 
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        private static bool IsEqualD(double value1, double value2)
        {
            // The test is strict, so a difference of exactly 0.00001 already counts as unequal,
            // and NaN never equals anything because comparisons with NaN are false.
            return Math.Abs(value1 - value2) < 0.00001;
        }
        private static bool IsEqualM(decimal value1, decimal value2)
        {
            // Decimal counterpart with the same absolute tolerance, so 1.000004M and 1M compare
            // equal.
            return Math.Abs(value1 - value2) < 0.00001M;
        }
        public static bool IsEqual(object value1, object value2)
        {
            // Only the first argument picks the branch: IsEqual(1, 1.0) takes the int branch and
            // hands 1.0 to Convert<int>. A null first argument throws NullReferenceException here.
            Type t = value1.GetType();
            Func<object, object, ТипПроверки, bool> conditionFunc;
            // Registered comparers are tried before any built-in type and receive
            // ТипПроверки.Равно.
            if (SpecialCompare.TryGetValue(t, out conditionFunc))
            {
                return conditionFunc(value1, value2, ТипПроверки.Равно);
            }
            else if (t == typeof(int))
            {
                int val1 = ConverterHelper.Convert<int>(value1);
                int val2 = ConverterHelper.Convert<int>(value2);
                return val1 == val2;
            }
            else if (t == typeof(double))
            {
                double val1 = ConverterHelper.Convert<double>(value1);
                double val2 = ConverterHelper.Convert<double>(value2);
                // Doubles go through the tolerance check, so 0.1 + 0.2 and 0.3 compare equal here
                // although == would report them different.
                return IsEqualD(val1, val2);
            }
            else if (t == typeof(decimal))
            {
                decimal val1 = ConverterHelper.Convert<decimal>(value1);
                decimal val2 = ConverterHelper.Convert<decimal>(value2);
                return IsEqualM(val1, val2);
            }
            else if (t == typeof(DateTime))
            {
                DateTime val1 = ConverterHelper.Convert<DateTime>(value1);
                DateTime val2 = ConverterHelper.Convert<DateTime>(value2);
                // DateTime equality compares ticks exactly, with no tolerance, and ignores Kind.
                return val1 == val2;
            }
            // Reached for any type that is neither registered nor handled above, such as long,
            // float or string.
            throw new ArgumentException(String.Format("Не учтенный тип данных при сравнении {0}", t));
        }
        #endregion

        #region More
        private static bool IsMoreD(double value1, double value2)
        {
            // A double counts as greater only when it differs by at least the tolerance, so
            // 1.000005 is not more than 1. The equality test boxes both values and goes back
            // through IsEqual, so a SpecialCompare entry for double also changes this check.
            return !(IsEqual(value1, value2)) && (value1 - value2 > 0);
        }
        public static bool IsMore(object value1, object value2)
        {
            Type t = value1.GetType();
            Func<object, object, ТипПроверки, bool> conditionFunc;
            if (SpecialCompare.TryGetValue(t, out conditionFunc))
            {
                return conditionFunc(value1, value2, ТипПроверки.Больше);
            }
            else if (t == typeof(int))
            {
                int val1 = ConverterHelper.Convert<int>(value1);
                int val2 = ConverterHelper.Convert<int>(value2);
                return val1 > val2;
            }
            else if (t == typeof(double))
            {
                double val1 = ConverterHelper.Convert<double>(value1);
                double val2 = ConverterHelper.Convert<double>(value2);
                return IsMoreD(val1, val2);
            }
            else if (t == typeof(decimal))
            {
                decimal val1 = ConverterHelper.Convert<decimal>(value1);
                decimal val2 = ConverterHelper.Convert<decimal>(value2);
                // Decimals are ordered exactly, without the tolerance: 1.000001M is more than 1M
                // here, while IsEqual reports the same pair as equal.
                return val1 > val2;
            }
            else if (t == typeof(DateTime))
            {
                DateTime val1 = ConverterHelper.Convert<DateTime>(value1);
                DateTime val2 = ConverterHelper.Convert<DateTime>(value2);
                return val1 > val2;
            }
            throw new ArgumentException(String.Format("Не учтенный тип данных при сравнении {0}", t));
        }
        #endregion

        #region Less
        private static bool IsLessD(double value1, double value2)
        {
            // Mirror of IsMoreD, with the difference taken as value2 - value1; values within
            // 0.00001 of each other are never less.
            return !(IsEqual(value1, value2)) && (value2 - value1 > 0);
        }
        public static bool IsLess(object value1, object value2)
        {
            Type t = value1.GetType();
            Func<object, object, ТипПроверки, bool> conditionFunc;
            if (SpecialCompare.TryGetValue(t, out conditionFunc))
            {
                return conditionFunc(value1, value2, ТипПроверки.Меньше);
            }
            else if (t == typeof(int))
            {
                int val1 = ConverterHelper.Convert<int>(value1);
                int val2 = ConverterHelper.Convert<int>(value2);
                return val1 < val2;
            }
            else if (t == typeof(double))
            {
                double val1 = ConverterHelper.Convert<double>(value1);
                double val2 = ConverterHelper.Convert<double>(value2);
                return IsLessD(val1, val2);
            }
            else if (t == typeof(decimal))
            {
                decimal val1 = ConverterHelper.Convert<decimal>(value1);
                decimal val2 = ConverterHelper.Convert<decimal>(value2);
                // As in IsMore, decimals use exact ordering.
                return val1 < val2;
            }
            else if (t == typeof(DateTime))
            {
                DateTime val1 = ConverterHelper.Convert<DateTime>(value1);
                DateTime val2 = ConverterHelper.Convert<DateTime>(value2);
                return val1 < val2;
            }
            throw new ArgumentException(String.Format("Не учтенный тип данных при сравнении {0}", t));
        }
        #endregion
                
        /// <summary>
        /// Сложение значений полей
        /// </summary>
        /// <param name="value1"></param>
        /// <param name="value2"></param>
        /// <returns></returns>
        public static object Sum(object value1, object value2)
        {
            // Only int, double and decimal are handled; the result is boxed in the type of value1,
            // and SpecialCompare is not consulted.
            Type t = value1.GetType();
            if (t == typeof(int))
                return ConverterHelper.Convert<int>(value1) + ConverterHelper.Convert<int>(value2);
            else if (t == typeof(double))
                return ConverterHelper.Convert<double>(value1) + ConverterHelper.Convert<double>(value2);
            else if (t == typeof(decimal))

                return ConverterHelper.Convert<decimal>(value1) + ConverterHelper.Convert<decimal>(value2);
            throw new ArgumentException(String.Format("Не учтенный тип данных при сравнении {0}", t));
        }
        public static object Subtract(object value1, object value2)
        {
            Type t = value1.GetType();
            if (t == typeof(int))
                return ConverterHelper.Convert<int>(value1) - ConverterHelper.Convert<int>(value2);
            else if (t == typeof(double))
                return ConverterHelper.Convert<double>(value1) - ConverterHelper.Convert<double>(value2);
            else if (t == typeof(decimal))

                return ConverterHelper.Convert<decimal>(value1) - ConverterHelper.Convert<decimal>(value2);
            throw new ArgumentException(String.Format("Не учтенный тип данных при сравнении {0}", t));
        }
        public static object Multiply(object value1, object value2)
        {
            Type t = value1.GetType();
            if (t == typeof(int))
                return ConverterHelper.Convert<int>(value1) * ConverterHelper.Convert<int>(value2);
            else if (t == typeof(double))
                return ConverterHelper.Convert<double>(value1) * ConverterHelper.Convert<double>(value2);
            else if (t == typeof(decimal))

                return ConverterHelper.Convert<decimal>(value1) * ConverterHelper.Convert<decimal>(value2);
            throw new ArgumentException(String.Format("Не учтенный тип данных при сравнении {0}", t));
        }
        public static object Divide(object value1, object value2)
        {
            Type t = value1.GetType();
            // Integer division truncates toward zero, so 7 and 2 give 3. A zero int or decimal
            // divisor throws DivideByZeroException, while a zero double divisor yields infinity or
            // NaN.
            if (t == typeof(int))
                return ConverterHelper.Convert<int>(value1) / ConverterHelper.Convert<int>(value2);
            else if (t == typeof(double))
                return ConverterHelper.Convert<double>(value1) / ConverterHelper.Convert<double>(value2);
            else if (t == typeof(decimal))

                return ConverterHelper.Convert<decimal>(value1) / ConverterHelper.Convert<decimal>(value2);
            throw new ArgumentException(String.Format("Не учтенный тип данных при сравнении {0}", t));
        }
    }
}
