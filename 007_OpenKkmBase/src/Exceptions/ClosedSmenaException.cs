/*
 * Signals an already closed shift; without arguments it carries a default Russian message.
 */
using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    public class ClosedSmenaException : Exception {
        public ClosedSmenaException() : base("Текущая смена уже закрыта") { }

        public ClosedSmenaException(string iMessage) : base(iMessage) {}
    }
}
