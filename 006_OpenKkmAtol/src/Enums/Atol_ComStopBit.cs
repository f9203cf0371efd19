/*
 * Stop bit settings coded 0 to 2, not equal to the counts themselves.
 */
namespace Open.Kkm.Atol.Enums
{
	using System.ComponentModel;

	public enum Atol_ComStopBit
	{
		[Description("1 бит")]
		SBit1 = 0,

		[Description("1.5 бита")]
		SBit15 = 1,

		[Description("2 бита")]
		SBit2 = 2
	}
}
