/*
 * Extension methods that set a typed parameter on a BaseKkm for one stage of its work: shift
 * opening or closing, a report, check opening, a position, non-fiscal text or a barcode. Each
 * setter only picks the KkmParamTarget for its stage. It then hands the value, the long-term flag,
 * the replace flag and the group id unchanged to SetParam. The close-check setter throws on every
 * call instead of passing anything on. IsEmptyParam decides whether a value counts as absent by
 * testing the value alone.
 */
using System;
using System.Collections.Generic;
using JalviRa.Helpers;
using TaxTypeGroup = Open.Kkm.Common.Enums.TaxTypeGroup;
using TaxTypeSystem = Open.Kkm.Common.Enums.TaxTypeSystem;
using KkmParamType = Open.Kkm.Common.Enums.KkmParamType;
using Open.Kkm.Common.AdditionalAtts;
using Open.Kkm.Common.Enums;
using Open.Kkm.Base.Params;

namespace Open.Kkm.Base.Helpers
{
	public static class KkmParamHelper
	{
		/// <summary>
		/// The defaults are iLongTerm false, iReplaceExisting true and a null group id. Every
		/// setter in this class shares these defaults, so a call that gives only the type and value
		/// behaves the same across all stages.
		/// </summary>
		public static void SetOpenSmenaParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			iKkm.SetParam(KkmParamTarget.OpenSmena, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId);
		}

		public static void SetCloseSmenaParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			iKkm.SetParam(KkmParamTarget.CloseSmena, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId);
		}

		public static void SetReportParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			iKkm.SetParam(KkmParamTarget.Report, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId);
		}

		public static void SetOpenCheckParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			iKkm.SetParam(KkmParamTarget.OpenCheck, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId);
		}

		public static void SetCloseCheckParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			// Whatever the value or flags, this throws SpanishInquisitionException, so nothing
			// reaches SetParam for the close-check target.
			throw new Garvanix.SpanishInquisitionException("Параметров, которые допустимо передавать на этапе закрытия чека, пока не существует!");
		}

		public static void SetPositionParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			iKkm.SetParam(KkmParamTarget.Position, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId);
		}

		public static void SetNonFiscalTextParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			iKkm.SetParam(KkmParamTarget.NonFiscalText, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId);
		}

		public static void SetBarCodeParam<T>(this BaseKkm iKkm, KkmParamType iParamType, T iValue, bool iLongTerm = false, bool iReplaceExisting = true, string iGroupId = null)
		{
			iKkm.SetParam(KkmParamTarget.BarCode, iParamType, iValue, iLongTerm, iReplaceExisting, iGroupId);
		}

		public static bool IsEmptyParam<T>(KkmParamType iParamType, T iValue)
		{
			// The default of T counts as empty. That covers null references and null nullables,
			// but also 0 for numeric types and false for bool. So an int parameter of 0 is
			// reported as empty just as a null string is.
			if (EqualityComparer<T>.Default.Equals(iValue, default(T)))
			{
				return true;
			}
			if (TypeHelper.IsNullableEnum(typeof(T)) && (object)iValue == null)
			{
				return true;
			}
			// A string only gets this far when it is non-null, because null already matched the
			// default above. Here a string made only of spaces or other whitespace also counts as
			// empty.
			if (typeof(T) == typeof(string) && ((string)(object)iValue).IsNullOrWhitespace())
			{
				return true;
			}

			return false;
		}
	}
}
