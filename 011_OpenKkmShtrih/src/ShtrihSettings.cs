/*
 * Holds connection settings for a Shtrih-M register on top of the shared base settings; the
 * property initializers and ResetToDefault assign the same default values, so a new instance and a
 * reset one agree on these fields.
 */
using Open.Kkm.Base;
using Open.Kkm.Shtrih.Enums;
using System.ComponentModel;

namespace Open.Kkm.Shtrih
    {
    /// <summary>Класс-контейнер для параметров настройки - ККТ ШТРИХ-М.</summary>
    public class ShtrihSettings : BaseKkmSettings
        {
        #region set: резет для ККТ ШТРИХ-М

        public override void ResetToDefault(bool iResetOtherParams)
            {
            // The base reset runs first, so any value it gives these properties is replaced by the
            // assignments below; the flag is passed only to the base.
            base.ResetToDefault(iResetOtherParams);

            // 0 - Локально/сом/виртуальный ком/usb
            this.ConnectionType = Shtrih_ConnectionType.LocalComVcom;
            this.ComPortNumber = 7;
            this.ComSpeed = Shtrih_ComSpeed.Speed115200;

            // Null matches the property's own default, since ComputerName has no initializer.
            this.ComputerName = null;

            // По умолчанию IP-адрес 192.168.137.111, порт 7778.
            this.TcpIpAddress = $"192.168.137.111";
            this.TcpPortNumber = 7778;

            // Same value as the Timeout initializer; keep the two in step when changing a default.
            this.Timeout = 1200;
            }

        #endregion set: резет для ККТ ШТРИХ-М

        [DisplayName("Канал связи")]
        public Shtrih_ConnectionType? ConnectionType { get; set; } = Shtrih_ConnectionType.LocalComVcom;

        [DisplayName("COM-порт")]
        public int? ComPortNumber { get; set; } = 7;

        [DisplayName("Скорость")]
        public Shtrih_ComSpeed? ComSpeed { get; set; } = Shtrih_ComSpeed.Speed115200;


        [DisplayName("Таймаут")]
        public int? Timeout { get; set; } = 1200;

        [DisplayName("Имя компьютера (для TCP)")]
        public string ComputerName { get; set; }


        [DisplayName("IP-адрес ФР или компьютера (для TCP)")]
        public string TcpIpAddress { get; set; } = $"192.168.137.111";

        [DisplayName("IP-порт ККТ")]
        public int? TcpPortNumber { get; set; } = 7778;


        }
    }
