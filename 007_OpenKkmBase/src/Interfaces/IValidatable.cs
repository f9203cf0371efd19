using System.Collections.Generic;

namespace Open.Kkm.Base.Interfaces {
    /// <summary>
    /// Интерфейс проверяемого объекта, к примеру, для проверки корректности входных данных
    /// </summary>
    public interface IValidatable {
        /// <summary>
        /// Returns the input errors found. What an empty list means is up to the implementer.
        /// </summary>
        List<string> GetErrors();
    }
}
