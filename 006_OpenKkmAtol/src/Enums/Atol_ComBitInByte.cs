/*
 * Serial port data bit counts; each value equals its bit count.
 */
namespace Open.Kkm.Atol.Enums
{
	using System.ComponentModel;
	
	public enum Atol_ComBitInByte
	{
		[Description("7 бит")]
		Bit7 = 7,
		
		[Description("8 бит")]
		Bit8 = 8
	}
}
