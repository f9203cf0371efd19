/*
 * Holds editable connection settings for a fiscal register: the link type, COM, TCP/IP and
 * Bluetooth parameters, a remote server, and the fiscal data operator exchange channel. Property
 * initializers set starting values, and ResetToDefault overwrites every property here with its own
 * values, some of which differ.
 */
using System;
using Open.Kkm.Base;
using System.ComponentModel;
using Open.Kkm.Atol.Enums;

namespace Open.Kkm.Atol
{
    public class AtolSettings : BaseKkmSettings
    {
        /// <summary>
        /// DisplayName supplies the label a property grid shows. The nullable types let a field
        /// stay unset: for example, the COM bit, parity and stop-bit fields start null until
        /// ResetToDefault fills them.
        /// </summary>
        [DisplayName("Канал связи")]
        public Atol_ConnectionType? ConnectionType { get; set; } = Atol_ConnectionType.Usb;

        [DisplayName("COM-порт")]
        public Int32? ComPortNumber { get; set; }

        [DisplayName("Скорость")]
        public Atol_ComSpeed? ComSpeed { get; set; } = Atol_ComSpeed.Speed115200;

        [DisplayName("Бит в байте")]
        public Atol_ComBitInByte? ComBitInByte { get; set; }

        [DisplayName("Четность")]
        public Atol_ComParity? ComParity { get; set; }

        [DisplayName("Стоп-битов")]
        public Atol_ComStopBit? ComStopBit { get; set; }

        [DisplayName("IP-адрес ККТ")]
        public String TcpIpAddress { get; set; } = "192.168.1.10";

        [DisplayName("IP-порт ККТ")]
        public Int32? TcpPortNumber { get; set; } = 5555;

        [DisplayName("Bluetooth MAC-адрес ККТ")]
        public String BluetoothMacAddress { get; set; } = "FF:FF:FF:FF:FF:FF";

        [DisplayName("IP-адрес сервера удаленного подключения")]
        public String RemoteServerIpAddress { get; set; } = "";

        [DisplayName("Таймаут сервера удаленного подключения")]
        public Int32? RemoteServerTimeout { get; set; } = 10000;

        [DisplayName("Способ обмена с ОФД")]
        public Atol_OfdChannel OfdChannel { get; set; } = Atol_OfdChannel.EoT;

        public override void ResetToDefault(Boolean iResetOtherParams)
        {
            // The base reset runs first, so the two password assignments below replace whatever
            // the base set for them.
            base.ResetToDefault(iResetOtherParams);
            ConnectionType = Atol_ConnectionType.Usb;
            ComPortNumber = 3;
            ComSpeed = Atol_ComSpeed.Speed115200;
            ComBitInByte = Atol_ComBitInByte.Bit8;
            ComParity = Atol_ComParity.No;
            ComStopBit = Atol_ComStopBit.SBit1;
            TcpIpAddress = "192.168.1.10";
            TcpPortNumber = 5555;
            // Unlike the initializer, this clears the Bluetooth address to null rather than
            // restoring its starting text.
            BluetoothMacAddress = null;
            AdminPassword = "";
            OperatorPassword = "";
            OfdChannel = Atol_OfdChannel.EoT;
            RemoteServerIpAddress = "";
            RemoteServerTimeout = 10000;
        }
    }
}
