namespace JalviRa.Helpers.RusPropis
{
	/// <summary>
	/// Слово, у которого есть формы для каждого рода и для множественного числа.
	/// </summary>
	public interface IИзменяетсяПоРодам
	{
		string Мужской { get; }
		string Женский { get; }
		string Средний { get; }
		string Множественное { get; }
	}

	/// <summary>
	/// Единица измерения: её род (число) и формы названия.
	/// </summary>
	public interface IЕдиницаИзмерения
	{
		РодЧисло РодЧисло { get; }
		string ИменЕдин { get; }
		string РодЕдин { get; }
		string РодМнож { get; }
	}
}
