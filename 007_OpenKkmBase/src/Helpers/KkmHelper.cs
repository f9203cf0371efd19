/*
 * Extension methods on BaseKkm that combine the device's single calls into whole operations. They
 * pay off whatever remains on an open check, replay a closed sell or buy check as its return,
 * print a framed title line, and turn a list of validation errors into one exception. The refund
 * path uses KkmParamHelper to set the source check's open parameters before OpenCheck, then uses
 * the device's RegisterPosition and ApplyPayment for the body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Garvanix;
using Garvanix.Extensions;
using Open.Kkm.Base.Exceptions;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Common.Enums;
using Open.Kkm.Common.Exceptions;

namespace Open.Kkm.Base.Helpers
{
	public static class KkmHelper
	{
		/// <summary>
		/// Внесение оставшейся суммы до полной – рассчитываем сами
		/// </summary>
		public static void ApplyFullCheckPayment(this BaseKkm iKkm, PaymentType iPaymentType)
		{
			// A remaining sum of zero or below leaves the check untouched. Otherwise the whole
			// remainder goes in one payment of the given type: with a total of 1000 and 850
			// already paid, that payment is 150.
			if (iKkm.CntCheck.RemainingSum <= 0)
				return;
			iKkm.ApplyPayment(iPaymentType
				, iKkm.CntCheck.RemainingSum
				);
			return;
		}

		/// <summary>
		/// Делаем полный возврат/аннулирование
		/// </summary>
		public static void MakeFullVozvrat(this BaseKkm iKkm, KkmCheck iSourceCheck)
		{
			// The title prints before the status checks, so a check that is then rejected still
			// leaves this line on the tape.
			iKkm.PrintTilteString("Делаем возврат чека " + iSourceCheck.FiscalDocumentNumber + " ");
			// Only a closed source receipt can be refunded. Any other status throws
			// before any receipt is opened.
			if (iSourceCheck.Status != CheckStatus.Closed)
				throw new Exception("Возврат можно делать только для закрытого чека");
			if (!iSourceCheck.CheckType.IsIn(CheckType.Sell, CheckType.Buy))
				throw new Exception("Возврат может делаться только для чека прихода и чека расхода");
			// A Sell check becomes a Return and a Buy check becomes a BuyReturn; the check above
			// guarantees it is one of the two.
			var iNewCheckType = iSourceCheck.CheckType == CheckType.Sell
				? CheckType.Return
				: CheckType.BuyReturn;
            // Open-stage parameters are set before OpenCheck so that they apply to the new check,
            // each one passed with the replace flag set.
            foreach (var item in iSourceCheck.DopOpenParamsList)
            {
				KkmParamHelper.SetOpenCheckParam(iKkm, item.Type, item.Value, item.LongTermStore, true);
			}

			iKkm.OpenCheck(iNewCheckType);
			// Every position and every payment of the source is replayed with the same type and
			// sum, so the return's totals match the original's.
			iSourceCheck.Positions.ForEach(iKkm.RegisterPosition);
			iSourceCheck.Payments.ForEach(x => iKkm.ApplyPayment(x.PaymentType, x.Sum));
			foreach (var item in iSourceCheck.DopCloseParamsList)
			{
				KkmParamHelper.SetCloseCheckParam(iKkm, item.Type, item.Value, item.LongTermStore, true);
			}
			iKkm.CloseCheck();
		}

		/// <summary>
		/// Напечатать строку с крупной надписью!
		/// </summary>
		public static void PrintTilteString(this BaseKkm iKkm, string iString)
		{
			iKkm.PrintText("");
			iKkm.PrintText("");
			iKkm.PrintText("*** " + iString + " ****");
			iKkm.PrintText("");
			iKkm.PrintText("");
		}

		/// <summary>
		/// Проверка данных перед операцией!
		/// </summary>
		public static void ValidateOperation(this BaseKkm iKkm, Func<List<string>> iGetErrors, string iMessageTitle)
		{
			// The delegate runs once. An empty list returns quietly, while any entry throws
			// ValidateKkmOperationException, whose message is the title, the "Причины:" header and
			// the errors joined by MakeLines.
			var errors = iGetErrors();
			if (errors.Any())
				throw new ValidateKkmOperationException(iMessageTitle + "\r\nПричины:\r\n" + errors.MakeLines() + " ");
		}

		/// <summary>
		/// Проверка данных перед операцией!
		/// </summary>
		public static void ValidateOperation(this BaseKkm iKkm, IValidatable iOperation, string iMessageTitle)
		{
			// GetErrors is passed as a method group, so the operation is only queried when the
			// other overload invokes it.
			ValidateOperation(iKkm, iOperation.GetErrors, iMessageTitle);
		}

		/// <summary>
		/// Returns true for a null version, for Unknown, and for Ffd10 or Ffd105, and false for any
		/// other version.
		/// </summary>
		public static bool IsFfd10105(this FfdVersion? iFfdVersion)
		{
			return
				iFfdVersion == null
				|| iFfdVersion == FfdVersion.Unknown
				|| iFfdVersion.IsIn(FfdVersion.Ffd10, FfdVersion.Ffd105)
				;
		}
	}
}
