using System;

namespace Open.Kkm.Base.Exceptions {
    /// <summary>
    /// Исключение для случаев, когда операции, оперирующей с объектом, был передан объект, созданный вне контекста данного ккм-объекта
    /// Например, объект, загруженный из БД другого ккм-объекта.
    /// </summary>
    public class OutsideObjectContextException : Exception {
        /// <summary>
        /// The default message says nothing is known about the object in the current connection,
        /// such as one loaded from another register object's store.
        /// </summary>
        public OutsideObjectContextException() : base("Обнаружен объект, который был создан вне контекста текущего соединения, т.е. информации по нему нет"){}
        public OutsideObjectContextException(string iMessage) : base(iMessage) {}
    }
}
