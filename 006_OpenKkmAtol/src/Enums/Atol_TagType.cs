/*
 * Value types a tag can carry, coded 0 to 10, each with a Russian label naming its type.
 */
namespace Open.Kkm.Atol.Enums
{
	using System;
	using System.ComponentModel;

	public enum Atol_TagType
	{
		/// <summary>
		/// STLV marks a composite tag whose value holds nested tags.
		/// </summary>
		[Description("Составной / STLV")]
		STLV = 0,

		[Description("Тип String")]
		String = 1,

		[Description("Тип Byte[]")]
		ByteArray = 2,

		[Description("Тип FVLN")]
		FVLN = 3,

		[Description("Регистр флагов")]
		Bit = 4,

		[Description("Тип UInt8 / байт")]
		Uint8_Byte = 5,

		/// <summary>
		/// VLN is an unsigned integer stored in a variable number of bytes.
		/// </summary>
		[Description("Тип VLN / целое число без знака, переменная длина")]
		VLN = 6,

		[Description("Тип Uint16 / 2 байта")]
		Uint16 = 7,

		[Description("Тип UInt32 / 4 байта")]
		Uint32 = 8,

		[Description("Тип UnixTime")]
		UnixTime = 9,

		[Description("Тип Bool")]
		Bool = 10
	}
}
