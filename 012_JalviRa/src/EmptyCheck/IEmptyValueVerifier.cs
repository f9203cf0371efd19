namespace JalviRa.EmptyCheck
{
    /// <summary>
    /// Проверка объекта на пустоту
    /// </summary>
    public interface IEmptyValueVerifier
    {
        bool IsEmptyValue(object value);
    }
}
