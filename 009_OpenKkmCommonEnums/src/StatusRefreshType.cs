namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип обновления статуса ККМ
  /// </summary>
  public enum StatusRefreshType
  {
    /// <summary>
    /// Полное обновление всей информации
    /// </summary>
    Full = 0,

    /// <summary>
    /// Обновление инфо о ККМ
    /// </summary>
    KkmInfo = 1,

    /// <summary>
    /// Обновление инфо о последнем документе ФН
    /// </summary>
    LastFnDoc = 2,

    /// <summary>
    /// Обновление для информации о состоянии чека
    /// </summary>
    Check = 4,

    /// <summary>
    /// Обновление для информации о состоянии смены
    /// </summary>
    Smena = 8,

    /// <summary>
    /// Обновление для состояния соединения с ОФД
    /// </summary>
    OfdConnection = 16,

    /// <summary>
    /// Обновление для информации о денежном ящике (Сумма последней продажи/возврата и тп)
    /// </summary>
    Money = 32,

    /// <summary>
    /// Обновление для доступа к последнему закрытому чеку (На корму будут атрибуты, полученные из последнего закрытого чека)
    /// </summary>
    LastClosedCheckContent = 64,
  }
}
