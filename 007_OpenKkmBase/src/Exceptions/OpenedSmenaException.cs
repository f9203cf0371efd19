/*
 * Signals a shift already open; without arguments a default Russian message is used.
 */
using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    public class OpenedSmenaException : Exception {
        public OpenedSmenaException() : base("Текущая смена уже открыта") { }

        public OpenedSmenaException(string iMessage) : base(iMessage) {}
    }
}
