/*
 * Serial baud rates from 1200 to 921600, each value equal to its rate in bits per second, so
 * casting to int gives the speed directly.
 */
namespace Open.Kkm.Atol.Enums
{
	using System.ComponentModel;
	
	public enum Atol_ComSpeed
	{
		[Description("1200 бод")]
		Speed1200 = 1200,

		[Description("2400 бод")]
		Speed2400 = 2400,

		[Description("4800 бод")]
		Speed4800 = 4800,

		[Description("9600 бод")]
		Speed9600 = 9600,

		[Description("19200 бод")]
		Speed19200 = 19200,

		[Description("38400 бод")]
		Speed38400 = 38400,

		[Description("57600 бод")]
		Speed57600 = 57600,

		[Description("115200 бод")]
		Speed115200 = 115200,

		/// <summary>
		/// From here each rate doubles the previous one.
		/// </summary>
		[Description("230400 бод")]
		Speed230400 = 230400,

		[Description("460800 бод")]
		Speed460800 = 460800,

		[Description("921600 бод")]
		Speed921600 = 921600
	}
}
