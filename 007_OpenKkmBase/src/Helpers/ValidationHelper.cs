/*
 * Checks Russian taxpayer numbers (INN) by their check digits: 12 digits with two control digits
 * for individuals, 10 digits with one for organisations. A combined check tries both forms, and a
 * separate method checks e-mail. Null or empty input throws, while a wrong length or a non-digit
 * character returns false.
 */
using System;
using System.Collections.Generic;
using Garvanix.Extensions;
using JalviRa.Helpers;

namespace Open.Kkm.Base.Helpers {
    /// <summary>
    /// Методы для валидации ИНН, e-mail и тд.
    /// </summary>
    public static class ValidationHelper {
        /// <summary>
        /// Проверка корректности ИНН физического лица или индивидуального предпринимателя 
        /// </summary>
        public static bool IsValidInn_Fiz(string iInn) {
            if (iInn.IsNullOrEmpty()) throw new ArgumentNullException();
            if (iInn.Length != 12) return false;
            // n1 weights the first 11 digits to yield the 12th digit; n2 weights the first 10
            // digits to yield the 11th.
            var n1 = new List<int>() { 3, 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };
            var n2 = new List<int>() { 7, 2, 4, 10, 3, 5, 9, 4, 6, 8 };
            var intInn = new List<int>();
            for (var i = 0; i < iInn.Length; i++) {
                int rez;
                // Each character is parsed on its own, so any non-digit rejects the number.
                if (int.TryParse(iInn[i].ToString(), out rez) == false) return false;
                intInn.Add(rez);
            }
            var k = 0;
            for (var i = 0; i < n1.Count; i++) {
                k = k + intInn[i] * n1[i];
            }
            // A remainder of 10 maps to 0, e.g. k = 76 gives 76 % 11 = 10, so the expected digit
            // is 0.
            var controlDigit = (k % 11 == 10) ? 0 : k % 11;
            if (controlDigit != intInn[11]) return false;
            k = 0;
            for (var i = 0; i < n2.Count; i++) {
                k = k + intInn[i] * n2[i];
            }
            controlDigit = (k % 11 == 10) ? 0 : k % 11;
            // Both control digits must match, and the 11th is checked only after the 12th passes.
            if (controlDigit != intInn[10]) return false;
            return true;
        }

        /// <summary>
        /// Проверка корректности ИНН юридического лица
        /// </summary>
        public static bool IsValidInn_Jur(string iInn) {
            if (iInn.IsNullOrEmpty()) throw new ArgumentNullException();
            if (iInn.Length != 10) return false;
            // The weights cover the first 9 digits, and their result is compared with the 10th
            // digit.
            var weights = new List<int>() { 2, 4, 10, 3, 5, 9, 4, 6, 8 };
            var intInn = new List<int>();
            for (var i = 0; i < iInn.Length; i++) {
                int rez;
                if (int.TryParse(iInn[i].ToString(), out rez) == false) return false;
                intInn.Add(rez);
            }
            var sum = 0;
            for (var i = 0; i < weights.Count; i++) {
                sum += intInn[i] * weights[i];
            }
            var controlDigit = (sum % 11 == 10) ? 0 : sum % 11;
            if (controlDigit != intInn[9]) return false;
            return true;
        }

        /// <summary>
        /// Проверка корректности ИНН физического или юридического лица
        /// </summary>
        public static bool IsValidInn_FizJur(string iInn) {
            if (iInn.IsNullOrEmpty()) throw new ArgumentNullException();
            // Length separates the two forms, because a 12-digit value fails the organisation
            // check and a 10-digit value fails the individual check.
            return (IsValidInn_Fiz(iInn) || IsValidInn_Jur(iInn));
        }

        public static bool IsValidEmail(string iEmail) {
            if (iEmail.IsNullOrEmpty()) throw new ArgumentNullException();
            // The format test is delegated entirely to StringHelper.CheckEmail.
            return StringHelper.CheckEmail(iEmail);
        }
    }
}
