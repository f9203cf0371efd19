/*
 * Data transfer channels coded 1 to 5, so a default zero value matches no named member.
 */
namespace Open.Kkm.Atol.Enums
{
	using System.ComponentModel;

	public enum Atol_OfdChannel
	{
		/// <summary>
		/// EoT goes through the device's own transport protocol, EoU through an external
		/// Ethernet-over-USB service.
		/// </summary>
		[Description("Через транспортный протокол ККТ (EoT)")]
		EoT = 1,

		[Description("Через внешнюю службу Ethernet over USB (EoU)")]
		EoU = 2,

		[Description("Ethernet (для ККТ, подключенных к сети)")]
		Ethernet = 3,

		[Description("Wi-Fi (для ККТ, подключенных к сети ч/з Wi-Fi)")]
		WiFi = 4,

		[Description("GSM-модем (для ККТ с SIM-картой)")]
		Gsm = 5
	}
}
