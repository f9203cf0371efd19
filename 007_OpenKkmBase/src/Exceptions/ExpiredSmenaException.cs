/*
 * Signals a shift open over 24 hours; the default message asks to close it and open another.
 */
using System;

namespace Open.Kkm.Base.Exceptions {
    public class ExpiredSmenaException : Exception {
        public ExpiredSmenaException() : base("Текущая смена уже истекла, т.е. была открыта > 24 часов назад.\r\nДля продолжения работы с кассой необходимо закрыть истекшую смену и открыть новую.") { }
        public ExpiredSmenaException(string iMessage) : base(iMessage) {}
    }
}
