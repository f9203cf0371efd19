/*
 * Physical link types to the device, coded 0 to 3, each with a short label.
 */
namespace Open.Kkm.Atol.Enums
{
	using System.ComponentModel;

	public enum Atol_ConnectionType
	{
		[Description("COM/VCOM")]
		ComVcom = 0,

		[Description("USB")]
		Usb = 1,

		[Description("TCP/IP")]
		TcpIp = 2,

		[Description("Bluetooth")]
		Bluetooth = 3
	}
}
