/*
 * Serial port speed choices as consecutive codes 0 to 9, each with a baud-rate caption.
 */
using System.ComponentModel;

namespace Open.Kkm.Shtrih.Enums
    {
    /// <summary>
    /// The stored integer is a position, not the rate: Speed115200 is 6, so casting a baud figure
    /// such as 9600 gives no defined member.
    /// </summary>
    public enum Shtrih_ComSpeed : int
        {
        [Description("2400 бод")]
        Speed2400 = 0,
        [Description("4800 бод")]
        Speed4800 = 1,
        [Description("9600 бод")]
        Speed9600 = 2,
        [Description("19200 бод")]
        Speed19200 = 3,
        [Description("38400 бод")]
        Speed38400 = 4,
        [Description("57600 бод")]
        Speed57600 = 5,
        [Description("115200 бод")]
        Speed115200 = 6,
        [Description("230400 бод")]
        Speed230400 = 7,
        [Description("460800 бод")]
        Speed460800 = 8,
        [Description("921600 бод")]
        Speed921600 = 9,
        }
    }
