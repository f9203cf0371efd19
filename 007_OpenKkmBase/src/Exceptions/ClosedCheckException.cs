using System;
using JalviRa;

namespace Open.Kkm.Base.Exceptions {
    /// <summary>
    /// Исключение, возникающее при попытках проведения операций над закрытым чеком или добавлении в него позиций
    /// </summary>
    public class ClosedCheckException : Exception {
        /// <summary>
        /// Thrown when an operation targets a receipt that is already closed or adds positions to
        /// it.
        /// </summary>
        public ClosedCheckException() : base("Текущий чек уже закрыт") { }
        public ClosedCheckException(string iMessage) : base(iMessage) {}
    }
}
