/*
 * Holds everything the emulator remembers between calls; TextKkm loads it from textkkm.json and
 * writes it back with Newtonsoft.Json. Properties marked JsonIgnore live only in memory and start
 * as false or null on each load.
 */
namespace Open.Kkm.Base.TextKkm {
    using System;
    using System.ComponentModel;
    using Newtonsoft.Json;
    using Open.Kkm.Common;
    using Open.Kkm.Common.Enums;

    /// <summary>
    /// Класс, описывающий полное состояние ККМ-эмулятора, хранится в json-файле
    /// </summary>
    public class TextKkmState {
        [DisplayName("Номер смены")]
        public int SmenaShiftNumber { get; set; }

        [DisplayName("Номер чека в смене")]
        public int CheckShiftNumber { get; set; }

        /// <summary>
        /// Set one day ahead when a shift opens and cleared when it closes.
        /// </summary>
        [DisplayName("Дата и время истечения смены ")]
        public DateTime? SmenaExpireDateTime { get; set; }

        /// <summary>
        /// Not saved, so each run starts disconnected.
        /// </summary>
        [DisplayName("Признак установленного соединения"), JsonIgnore]
        public bool IsConnected { get; set; }

        [DisplayName("Состояние смены")]
        public SmenaState SmenaState { get; set; }

        /// <summary>
        /// Not saved; TextKkm restores the default name when both name and INN are null.
        /// </summary>
        [DisplayName("ФИО текущего кассира"), JsonIgnore]
        public string KassirName { get; set; }

        [DisplayName("ИНН текущего кассира"), JsonIgnore]
        public string InnKassir { get; set; }

        [DisplayName("Остаток на счете ККМ")]
        public double MoneyBalance { get; set; }

        /// <summary>
        /// Null means no check is open; a non-null value blocks opening a shift or another check.
        /// </summary>
        [DisplayName("Тип открытого чека")]
        public CheckType? OpenedCheckType { get; set; }

        [DisplayName("Номер последнего фискального документа")]
        public int LastFiscalDocumentNumber { get; set; }

        [DisplayName("Дата последнего фискального документа")]
        public DateTime? LastFiscalDocumentDate { get; set; }

        [DisplayName("ФП последнего фискального документа")]
        public string LastFiscalDocumentSign { get; set; }

        [DisplayName("Текст последней ошибки"), JsonIgnore]
        public string LastError { get; set; }
    }
}
