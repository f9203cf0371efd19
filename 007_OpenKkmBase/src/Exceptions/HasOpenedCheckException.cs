/*
 * Signals that an open check blocks the operation; default message: close or cancel it first.
 */
using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    public class HasOpenedCheckException : Exception {
        public HasOpenedCheckException() : base("Имеется открытый чек! Перед операцией необходимо его закрыть или отменить.") { }
        public HasOpenedCheckException(string iMessage) : base(iMessage) {}
    }
}
