/*
 * Serial parity modes coded 0 to 4; Mark keeps the parity bit set, Space keeps it cleared.
 */
namespace Open.Kkm.Atol.Enums
{
	using System.ComponentModel;
	
	public enum Atol_ComParity
	{
		[Description("нет")]
		No = 0,
		
		[Description("нечетность")]
		Odd = 1,
		
		[Description("четность")]
		Even = 2,
		
		[Description("установлена")]
		Mark = 3,
		
		[Description("сброшена")]
		Space = 4
	}
}
