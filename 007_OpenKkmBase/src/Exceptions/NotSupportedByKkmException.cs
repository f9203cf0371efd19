/*
 * Signals an operation this cash register does not support; a custom message replaces the default.
 */
using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    public class NotSupportedByKkmException : Exception {
        public NotSupportedByKkmException() : base("Не поддерживается данным ККМ!") { }
        public NotSupportedByKkmException(string iMessage) : base(iMessage) {}
    }
}
