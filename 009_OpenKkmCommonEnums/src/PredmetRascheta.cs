using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Предмет расчета
  /// </summary>
  public enum PredmetRascheta
  {
    /// <summary>
    /// 1 - Товар
    /// </summary>
    [Description("1 - Товар")] Tovar = 1,

    /// <summary>
    /// 2 - Подакцизный товар
    /// </summary>
    [Description("2 - Подакцизный товар")] PodakziznTovar = 2,

    /// <summary>
    /// 3 - Работа
    /// </summary>
    [Description("3 - Работа")] Rabota = 3,

    /// <summary>
    /// 4 - Услуга
    /// </summary>
    [Description("4 - Услуга")] Usluga = 4,

    /// <summary>
    /// 5 - Ставка азартной игры
    /// </summary>
    [Description("5 - Ставка азартной игры")] StavkaAzartnGame = 5,

    /// <summary>
    /// 6 - Выигрыш азартной игры
    /// </summary>
    [Description("6 - Выигрыш азартной игры")] WinInAzartGame = 6,

    /// <summary>
    /// Лотерейный билет / Ставка лотереи
    /// </summary>
    [Description("7 - Лотерейный билет / Ставка лотереи")] StavkaInLottery = 7,

    /// <summary>
    /// 8 - Выигрыш лотереи
    /// </summary>
    [Description("8 - Выигрыш лотереи")] WinInLottery = 8,

    /// <summary>
    /// 9 - Предоставление РИД
    /// </summary>
    [Description("9 - Предоставление РИД")] PredostavlenieRid = 9,

    /// <summary>
    /// 10 - Платеж (аванс, предоплата, кредит)
    /// </summary>
    [Description("10 - Платеж (аванс, предоплата, кредит)")] Platej = 10,

    /// <summary>
    /// 11 - Агентское вознаграждение
    /// </summary>
    [Description("11 - Агентское вознаграждение")] AgentVoznagrajd = 11,

    /// <summary>
    /// 12 - Составной предмет расчета
    /// </summary>
    [Description("12 - Составной предмет расчета")] ComplexPredmet = 12,

    /// <summary>
    /// 13 - Иной предмет расчета
    /// </summary>
    [Description("13 - Иной предмет расчета")] OtherPredmet = 13,

    /// <summary>
    /// 14 - Имущественное право
    /// </summary>
    [Description("14 - Имущественное право")] ImushestvPravo = 14,

    /// <summary>
    /// 15 - Внереализационный доход
    /// </summary>
    [Description("15 - Внереализационный доход")] VnerealizDohod = 15,

    /// <summary>
    /// 16 - Страховые взносы
    /// </summary>
    [Description("16 - Страховые взносы")] StrahovVznos = 16,

    /// <summary>
    /// 17 - Торговый сбор
    /// </summary>
    [Description("17 - Торговый сбор")] TorgSbor = 17,

    /// <summary>
    /// 18 - Курортный сбор
    /// </summary>
    [Description("18 - Курортный сбор")] KurortSbor = 18,

    /// <summary>
    /// 19 - Залог
    /// </summary>
    [Description("19 - Залог")] Zalog = 19,

    /// <summary>
    /// 20 - Расход
    /// </summary>
    [Description("20 - Расход")] Rashod = 20,

    /// <summary>
    /// Взносы на ОПС ИП
    /// </summary>
    [Description("21 - Взносы на ОПС ИП")] Vznosi_OPS_IP = 21,

    /// <summary>
    /// Взносы на ОПС
    /// </summary>
    [Description("22 - Взносы на ОПС")] Vznosi_OPS = 22,

    /// <summary>
    /// Взносы на ОМС ИП
    /// </summary>
    [Description("23 - Взносы на ОМС ИП")] Vznosi_OMS_IP = 23,

    /// <summary>
    /// Взносы на ОМС
    /// </summary>
    [Description("24 - Взносы на ОМС")] Vznosi_OMS = 24,

    /// <summary>
    /// Взносы на ОСС
    /// </summary>
    [Description("25 - Взносы на ОСС")] Vznosi_OSS = 25,

    /// <summary>
    /// 26 - Платеж казино
    /// </summary>
    [Description("26 - Платеж казино")] PlatejKazino = 26,

  }
}
