using System;

namespace Open.Kkm.Base.Exceptions {
    /// <summary>
    /// Исключение, возникающее в результате невозможности проведения какой-то операции с ККМ (например, отсутствует чек, не установлена/закрыта смена, нет регистрации и тп.)
    /// </summary>
    public class ValidateKkmOperationException : Exception {
        /// <summary>
        /// The parameterless form leaves the message to the base Exception default.
        /// </summary>
        public ValidateKkmOperationException() : base () { }
        public ValidateKkmOperationException(string iMessage) : base(iMessage) { }

    }
}
