using System;
using Open.Kkm.Common.Enums;
using NLog;

namespace Open.Kkm.Shtrih
{
    public static class Fz54Helper
	{
		public static FfdVersion GetFfdVersion1209(string iNumber)
		{
			switch (iNumber)
			{
				case "2": return FfdVersion.Ffd105;
				case "3": return FfdVersion.Ffd11;
				case "4": return FfdVersion.Ffd12;
				// An empty value is treated the same as "1" and yields FFD 1.0; any other unlisted
				// value throws.
				case "1":
				case "": return FfdVersion.Ffd10;
				default: throw new Exception($"Ошибка распознавания версии ФФД по значению '{iNumber}'");
			}
		}

		public static TaxTypeSystem GetTaxTypeSystem1062(string iValue)
		{
			// int.Parse throws on empty or non-numeric text, and the number is cast unchanged, so
			// it must follow TaxTypeSystem's numeric values.
			int enumValue = int.Parse(iValue);

			return (TaxTypeSystem)enumValue;
		}
	}
}
