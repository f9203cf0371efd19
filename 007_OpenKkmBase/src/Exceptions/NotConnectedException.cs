/*
 * Signals that no connection to the cash register is established; message is optional.
 */
using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    public class NotConnectedException : Exception {
        public NotConnectedException() : base("Не установлено соединение с ККМ!") { }
        public NotConnectedException(string iMessage) : base(iMessage) {}
    }
}
