/*
 * Signals that no check is open; without arguments the message says none exist.
 */
using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    public class NoOpenedCheckException : Exception {
        public NoOpenedCheckException() : base("Отсутствуют открытые чеки") { }

        public NoOpenedCheckException(string iMessage) : base(iMessage) {}
    }
}
