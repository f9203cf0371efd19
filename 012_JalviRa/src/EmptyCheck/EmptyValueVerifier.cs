namespace JalviRa.EmptyCheck
{
    /// <summary>
    /// Класс проверки объекта на пустоту
    /// </summary>
    public class EmptyValueVerifier : IEmptyValueVerifier
    {
        /// <summary>
        /// Проверка объекта на пустоту
        /// </summary>
        /// <param name="value">проверяемый объект</param>
        /// <returns>true - если объект пустой, false - если объект не пустой</returns>
        public bool IsEmptyValue(object value) => EmptySectionImpl.IsEmptySection(value);
    }
}
