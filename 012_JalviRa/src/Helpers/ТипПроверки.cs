namespace JalviRa.Helpers
{
    /// <summary>
    /// Вид сравнения, передаваемый в SMath.SpecialCompare
    /// </summary>
    public enum ТипПроверки
    {
        Равно,
        Больше,
        Меньше
    }
}
