using System;
using System.ComponentModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Open.Kkm.Common.Enums;

namespace Open.Kkm.Base
{
    /// <summary>
    /// Базовый класс настроек ККТ
    /// </summary>
    public class BaseKkmSettings
    {
        /// <summary>
        /// Пароль доступа ККТ
        /// </summary>
        [DisplayName("Пароль доступа ККТ")]
        public string AdminPassword { get; set; } = "";

        /// <summary>
        /// Пароль пользователя/кассира по умолчанию
        /// </summary>
        [DisplayName("Пароль пользователя/кассира по умолчанию")]
        public string OperatorPassword { get; set; } = "";

        /// <summary>
        /// Ширина ленты
        /// </summary>
        [DisplayName("Ширина ленты")]
        public int? TapeWidth { get; set; } = 50;

        /// <summary>
        /// Предельная длина позиции
        /// </summary>
        [DisplayName("Предельная длина позиции")]
        public int? MaxPositionNameLength { get; set; }

        /// <summary>
        /// Номер позиции, в которой указан тип 'НДС 0%'
        /// </summary>
        [DisplayName("Номер позиции, в которой указан тип 'НДС 0%'")]
        public TaxTypeNumber TaxTypeNumberNds0 { get; set; }

        /// <summary>
        /// Номер позиции, в которой указан тип 'НДС 10%'
        /// </summary>
        [DisplayName("Номер позиции, в которой указан тип 'НДС 10%'")]
        public TaxTypeNumber TaxTypeNumberNds10 { get; set; }

        /// <summary>
        /// Номер позиции, в которой указан тип 'НДС 20% (ранее 18%)'
        /// </summary>
        [DisplayName("Номер позиции, в которой указан тип 'НДС 20% (ранее 18%)'")]
        public TaxTypeNumber TaxTypeNumberNds20_18 { get; set; }

        /// <summary>
        /// Номер позиции, в которой указан тип 'Без налога (без НДС)'
        /// </summary>
        [DisplayName("Номер позиции, в которой указан тип 'Без налога (без НДС)'")]
        public TaxTypeNumber TaxTypeNumberNoNalog { get; set; }

        /// <summary>
        /// Номер позиции, в которой указан тип 'НДС 10/110'
        /// </summary>
        [DisplayName("Номер позиции, в которой указан тип 'НДС 10/110'")]
        public TaxTypeNumber TaxTypeNumberNds10110 { get; set; }

        /// <summary>
        /// Номер позиции, в которой указан тип 'НДС 20/120 (ранее 18/118)'
        /// </summary>
        [DisplayName("Номер позиции, в которой указан тип 'НДС 20/120 (ранее 18/118)'")]
        public TaxTypeNumber TaxTypeNumberNds20_120_18118 { get; set; }

        /// <summary>
        /// Печать чеков (электронный чек, требует наличия адреса получателя)
        /// </summary>
        [DisplayName("Печать чеков (электронный чек, требует наличия адреса получателя)")]
        public ForceYesNo ForceCheckPrinting { get; set; }

        /// <summary>
        /// Печать отчетов
        /// </summary>
        [DisplayName("Печать отчетов")]
        public ForceYesNo ForceReportPrinting { get; set; }

        /// <summary>
        /// Режим вывода содержимого последнего чека
        /// </summary>
        [DisplayName("Режим вывода содержимого последнего чека")]
        public LastCheckPrintMode LastCheckContentPrintMode { get; set; }

        /// <summary>
        /// Автоматическая отмена чека при необходимости
        /// </summary>
        [DisplayName("Автоматическая отмена чека при необходимости")]
        public bool AutoCancelCheck { get; set; }

        /// <summary>
        /// Автоматическое открытие смены при необходимости
        /// </summary>
        [DisplayName("Автоматическое открытие смены при необходимости")]
        public bool AutoOpenSession { get; set; }

        /// <summary>
        /// Дополнительный вывод ленты в консоль
        /// </summary>
        [DisplayName("Дополнительный вывод ленты в консоль")]
        public bool? ConsoleTapeMode { get; set; }

        /// <summary>
        /// Показывать форму ленты
        /// </summary>
        [DisplayName("Показывать форму ленты")]
        public bool? ShowTapeForm { get; set; }

        /// <summary>
        /// Особая папка с драйвером ККТ
        /// </summary>
        [DisplayName("Особая папка с драйвером ККТ")]
        public string CustomDriverDir { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public BaseKkmSettings()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public BaseKkmSettings(
            int? iMaxPositionNameLength,
            TaxTypeNumber iTaxTypeNumberNds0,
            TaxTypeNumber iTaxTypeNumberNds10,
            TaxTypeNumber iTaxTypeNumberNds20_18,
            TaxTypeNumber iTaxTypeNumberNoNalog,
            TaxTypeNumber iTaxTypeNumberNds10110,
            TaxTypeNumber iTaxTypeNumberNds20_120_18118,
            ForceYesNo iForceCheckPrinting,
            ForceYesNo iForceReportPrinting,
            LastCheckPrintMode iLastCheckContentPrintMode,
            bool iAutoCancelCheck,
            bool iAutoOpenSession,
            bool? iConsoleTapeMode,
            bool? iShowTapeForm,
            string iCustomDriverDir)
        {
            // AdminPassword, OperatorPassword and TapeWidth are not parameters here, so they keep
            // their initializer values: empty passwords and a tape width of 50.
            MaxPositionNameLength = iMaxPositionNameLength;
            TaxTypeNumberNds0 = iTaxTypeNumberNds0;
            TaxTypeNumberNds10 = iTaxTypeNumberNds10;
            TaxTypeNumberNds20_18 = iTaxTypeNumberNds20_18;
            TaxTypeNumberNoNalog = iTaxTypeNumberNoNalog;
            TaxTypeNumberNds10110 = iTaxTypeNumberNds10110;
            TaxTypeNumberNds20_120_18118 = iTaxTypeNumberNds20_120_18118;
            ForceCheckPrinting = iForceCheckPrinting;
            ForceReportPrinting = iForceReportPrinting;
            LastCheckContentPrintMode = iLastCheckContentPrintMode;
            AutoCancelCheck = iAutoCancelCheck;
            AutoOpenSession = iAutoOpenSession;
            ConsoleTapeMode = iConsoleTapeMode;
            ShowTapeForm = iShowTapeForm;
            CustomDriverDir = iCustomDriverDir;
        }

        /// <summary>
        /// Получить строку подключения
        /// </summary>
        public virtual string GetConnectionString()
        {
            // Serializes every public property, including both passwords, with enums written as
            // numbers because no StringEnumConverter is passed. Keep this separate from ToString,
            // whose output uses enum names.
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Получить объект настроек по умолчанию
        /// </summary>
        public static T GetDefaultSettings<T>() where T : BaseKkmSettings
        {
            // T needs a public parameterless constructor, otherwise Activator.CreateInstance
            // throws. A full reset lets a subclass's ResetToDefault override apply its own device
            // defaults on top of these.
            var s = Activator.CreateInstance<T>();
            s.ResetToDefault(true);
            return s;
        }

        /// <summary>
        /// Сброс к настройкам по умолчанию
        /// </summary>
        public virtual void ResetToDefault(bool iResetOtherParams)
        {
            // These six values are reset on every call, whatever the flag says.
            ConsoleTapeMode = true;
            ShowTapeForm = false;
            TapeWidth = 50;
            CustomDriverDir = null;
            AutoOpenSession = true;
            AutoCancelCheck = true;

            // With false, the tax-slot mapping, the name length limit and both passwords are kept,
            // so a partial reset preserves device-specific configuration.
            if (iResetOtherParams)
            {
                MaxPositionNameLength = null;
                TaxTypeNumberNds0 = TaxTypeNumber.Default;
                TaxTypeNumberNds10 = TaxTypeNumber.Default;
                TaxTypeNumberNds20_18 = TaxTypeNumber.Default;
                TaxTypeNumberNoNalog = TaxTypeNumber.Default;
                TaxTypeNumberNds10110 = TaxTypeNumber.Default;
                TaxTypeNumberNds20_120_18118 = TaxTypeNumber.Default;
                // Passwords are kept as strings, so these defaults are the text "30" and "1", not
                // numbers.
                AdminPassword = "30";
                OperatorPassword = "1";
            }
        }

        /// <summary>
        /// Вывод в строковом виде
        /// </summary>
        public override string ToString()
        {
            // Readable dump with enum names and indentation. It is meant for display and may not
            // match the format GetConnectionString produces.
            return JsonConvert.SerializeObject(this,
                Formatting.Indented,
                new StringEnumConverter());
        }
    }
}
