using System.ComponentModel;

namespace Open.Kkm.Common.Enums
{
  /// <summary>
  /// Тип маркируемой продукции
  /// </summary>
  public enum MarkProductType
  {
    /// <summary>
    /// Алкоголь
    /// </summary>
    [Description("Алкоголь")] Alcohol = 1,

    /// <summary>
    /// Меховые изделия
    /// </summary>
    [Description("Меховые изделия")] MehIzdelia = 2,

    /// <summary>
    /// Лекарства
    /// </summary>
    [Description("Лекарства")] Lekarstva = 3,

    /// <summary>
    /// Табак
    /// </summary>
    [Description("Табак")] Tabak = 4,

    /// <summary>
    /// Обувь
    /// </summary>
    [Description("Обувь")] Obuv = 5,

    /// <summary>
    /// Немаркируемый товар с кодом (например, СИЗ)
    /// </summary>
    [Description("Немаркируемый товар с кодом (например, СИЗ)")] NonMarkable = 6,

    /// <summary>
    /// Текстильные изделия Легкой промышленности(одежда) / текстиль
    /// </summary>
    [Description("Легкая промышленность(одежда) / текстиль")] Textile = 7,

    /// <summary>
    /// Шины
    /// </summary>
    [Description("Шины и автопокрышки")] Tires = 8,

    /// <summary>
    /// Духи и туалетная вода
    /// </summary>
    [Description("Духи и туалетная вода")] Parfume = 9,

    /// <summary>
    /// Фотоаппараты и лампы-вспышки
    /// </summary>
    [Description("Фотоаппараты и лампы-вспышки")] Photo = 10,

    /// <summary>
    /// Велосипеды и велосипедные рамы
    /// </summary>
    [Description("Велосипеды и велосипедные рамы")] Bicycles = 11,

    /// <summary>
    /// Кресла-коляски
    /// </summary>
    [Description("Кресла-коляски")] Wheelchairs = 12,

    /// <summary>
    /// Альтернативная табачная продукция
    /// </summary>
    [Description("Альтернативная табачная продукция")] AlternativeTabakProducts = 13,

    /// <summary>
    /// Молочная продукция
    /// </summary>
    [Description("Молочные продукты")] MilkProducts = 14,

    /// <summary>
    /// Упакованная вода
    /// </summary>
    [Description("Упакованная вода")] PackagedWater = 15,

    /// <summary>
    /// Сумки
    /// </summary>
    [Description("Сумки")] Bag = 16,

    /// <summary>
    /// Посылка (набор товаров)
    /// </summary>
    [Description("Посылка (набор товаров)")] Parcel = 17,

    /// <summary>
    /// Упаковка товаров
    /// </summary>
    [Description("Упаковка товаров")] GoodsPack = 18,

    /// <summary>
    /// Пара (комплект)
    /// </summary>
    [Description("Пара (комплект)")] Pair = 19,

    /// <summary>
    /// Групповая упаковка товаров
    /// </summary>
    [Description("Групповая упаковка товаров")] GoodsGroup = 20,

    /// <summary>
    /// Пиво
    /// </summary>
    [Description("Пиво")] Beer = 21,

    /// <summary>
    /// Напитки без алкоголя
    /// </summary>
    [Description("Напитки без алкоголя")] SoftDrinks = 22,
  }
}
