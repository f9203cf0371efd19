namespace JalviRa.EmptyCheck
{
    public static class EmptyValueVerifierExtensions
    {
        /// <summary>
        /// Проверка на пустоту всех объектов
        /// </summary>
        /// <param name="verifier">интерфейс проверки объекта на пустоту</param>
        /// <param name="values">объекты</param>
        /// <returns>true - если объекты пустые, false - если объекты не пустые</returns>
        public static bool IsEmptyValue(this IEmptyValueVerifier verifier, params object[] values)
        {
            // Nulls are passed to the verifier rather than skipped; no values at all gives true.
            foreach (var value in values)
                if (!verifier.IsEmptyValue(value))
                    return false;
            return true;
        }
    }
}
