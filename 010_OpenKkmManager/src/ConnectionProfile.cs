/*
 * Describes one stored KKM connection profile: its name, KKM type, JSON connection string, and
 * whether it is the main profile or the fixed emulator entry.
 */
using System.ComponentModel.DataAnnotations;
using JalviRa.Helpers;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Manager
{
  /// <summary>Профиль подключения к ККМ</summary>
  public class ConnectionProfile
  {
    [Required]
    [Display(Name = "Наименование")]
    public string Name { get; set; }

    [Required]
    [Display(Name = "Тип кассы")]
    public KkmType? KkmType { get; set; }

    [Display(Name = "Строка соединения", Order = -1)]
    public string ConnectionString { get; set; }

    [Display(Name = "Основной")]
    public bool IsMainProfile { get; set; }

    [Display(Name = "Фиксированная ККМ", Order = -1)]
    public bool IsFixed { get; set; }

    public override string ToString()
    {
      // Gives text of the form "Name | type description"; it is used when a profile needs to be
      // shown as text.
      return Name + " | " + KkmType.DescriptionAttr();
    }
  }
}
