/*
 * Ways of reaching the fiscal register, each with a Description caption for display.
 */
using System.ComponentModel;

namespace Open.Kkm.Shtrih.Enums
    {
    /// <summary>Типы подключения к ФР (как выбирается в Fptr)</summary>
    public enum Shtrih_ConnectionType : int
        {
        [Description("Локально/COM/VCOM/USB")]
        LocalComVcom = 0,

        [Description("Сервер ККМ (TCP) ")]
        TcpIpServerFr = 1,

        [Description("Сервер ККМ (DCOM) ")]
        Dcom_ServerFr = 2,

        [Description("ESCAPE")]
        ESCAPE = 3,

        /// <summary>
        /// Numbering skips 4, so a cast of 4 yields a value with no named member and no caption.
        /// </summary>
        [Description("Эмулятор ФР")]
        EmulatorFr = 5,

        [Description("Подключение через ТСР-сокет ")] // Самопальный способ
        TcpIpSocket = 6
        }
    }
