namespace JalviRa.Helpers
{
    /// <summary>
    /// Вид сравнения, передаваемый в SMath.SpecialСompare
    /// </summary>
    public enum ТипПроверки
    {
        Равно,
        Больше,
        Меньше
    }
}
