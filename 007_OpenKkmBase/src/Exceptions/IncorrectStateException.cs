/*
 * Signals an incorrect state; a given message is appended to the fixed prefix, not substituted.
 */
using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    public class IncorrectStateException : Exception {
        public IncorrectStateException() : base("Некорректное состояние!") { }
        public IncorrectStateException(string iMessage) : base("Некорректное состояние! " + iMessage) {}
    }
}
