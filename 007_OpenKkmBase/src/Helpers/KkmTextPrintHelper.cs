/*
 * Renders a check as plain text for a tape of fixed width, 50 columns unless another width is
 * given. The text runs through a header, each position with its price line, tax and extra tags,
 * the total, the payments and change, and the tax totals. It then gives the shift, fiscal and
 * registration details, any remaining tags, and a closing notice that the check is not a real
 * fiscal document. Values are read from the check and from the device status. PrintCheck returns
 * the text rather than sending it to the device. The private appenders each add one or more whole
 * lines to the StringBuilder, padding or wrapping text to the width.
 */
using System.Linq;
using System.Text;
using JalviRa.Helpers;
using TaxTypeGroup = Open.Kkm.Common.Enums.TaxTypeGroup;
using TaxTypeSystem = Open.Kkm.Common.Enums.TaxTypeSystem;
using KkmParamType = Open.Kkm.Common.Enums.KkmParamType;
using Open.Kkm.Common.Enums;
using Open.Kkm.Base.Params;
using Garvanix.Extensions;

namespace Open.Kkm.Base.Helpers
{
	public static class KkmTextPrintHelper
	{
		public static string PrintCheck(this BaseKkm iKkm, KkmCheck iCheck, int? iTapeWidth)
		{
			StringBuilder sb = new StringBuilder();
			// A null tape width means 50 columns.
			int printWidth = iTapeWidth ?? 50;
			sb.AppendSeparatorLine(printWidth);
			sb.AppendCenteredText("ОНЛАЙН-КАССА '" + iKkm.Status.Id + "'", printWidth);
			sb.AppendCenteredText(("ВИРТУАЛЬНЫЙ Кассовый чек. " + iCheck.CheckType.DescriptionAttr()).ToUpper(), printWidth);
			sb.AppendSeparatorLine(printWidth);

			sb.AppendLeftColText(" ПОЗИЦИИ", printWidth);
			sb.AppendSeparatorLine(printWidth);
			foreach (KkmCheckPosition item in iCheck.Positions)
			{
				// The "[М]" prefix needs all three conditions: HasMarkirovka1162 is true, a
				// product type is set, and that type is not NonMarkable.
				var isNeedMarkRemark1162 = item.HasMarkirovka1162() && item.MarkProductType != null && item.MarkProductType != MarkProductType.NonMarkable;
				sb.AppendLeftColText(isNeedMarkRemark1162 ? "[М]" + item.Name : item.Name, printWidth);
				// Price, count and sum use the N2 format, so each has two decimals in the current
				// culture, and the whole line is right-aligned.
				sb.AppendRightColText(string.Format("{0:N2} x {1:N2} = {2:N2}", item.CalculatedPrice, item.Count, item.CalculatedSum), printWidth);
				sb.AppendLeftRightColText(" " + item.TaxTypeTitle, string.Format("{0:N2}", item.Nalog.GetValue(false)), printWidth);
				sb.AppendLeftRightColText(" Предмет расчета (1212): ", item.PredmetRascheta.DescriptionAttr(), printWidth);
				sb.AppendLeftRightColText(" Способ расчета  (1214): ", item.SposobRascheta.DescriptionAttr(), printWidth);
				if (item.DepartmentNumber != null)
					sb.AppendLeftRightColText(" Номер секции: ", item.DepartmentNumber.Value.ToString(), printWidth);
				// Tags 1212, 1214 and the department number were already printed on their own
				// lines above, so they are dropped here to avoid printing them twice.
				var itemDopParamList = item.DopParamsList.Where(x => !x.Type.IsIn(
					KkmParamType.PredmetRascheta
					, KkmParamType.SposobRascheta
					, KkmParamType.DepartmentNumber
					)).ToList();
				foreach (var itemDopParam in itemDopParamList)
				{
					sb.AppendLeftRightColText(
						string.Format(" {0} ({1}):", itemDopParam.Title, itemDopParam.Number)
						, string.Format("{0}", (object)itemDopParam.Value)
						, printWidth);
				}
				sb.AppendSeparatorLine(printWidth);
			}
			sb.AppendLeftRightColText("ИТОГО", string.Format("{0:N2}", iCheck.Total), printWidth);
			sb.AppendSeparatorLine(printWidth);

			sb.AppendLeftRightColText("ВНЕСЕННЫЕ ОПЛАТЫ", string.Format("{0:N2}", iCheck.PaymentSum), printWidth);
			sb.AppendSeparatorLine(printWidth);
			foreach (KkmPayment item in iCheck.Payments)
			{
				sb.AppendLeftRightColText(
					" " + iKkm.GetPaymentName(item.PaymentType.Value)
					, string.Format("{0:N2}", item.Sum)
					, printWidth);
			}
			sb.AppendSeparatorLine(printWidth);
			sb.AppendLeftRightColText("СДАЧА", string.Format("{0:N2}", iCheck.Sdacha), printWidth);
			sb.AppendSeparatorLine(printWidth);

			// Only tax types used by at least one position are kept, with nulls and repeats
			// removed.
			var taxTypesFromPositions = iCheck.Positions
				.Select(x => x.TaxType)
				.Where(t => t != null)
				.Select(t => t.Value)
				.Distinct()
				.ToList()
				;
			// A tax total prints if it has a custom value or its type appears among the positions.
			// When none qualify, the whole tax block, header included, is left out.
			var nalogsList = iCheck.GetAllNalogs()
				.Where(x => x.HasCustomValue || x.TaxType.IsIn(taxTypesFromPositions))
				.ToList();
			if (nalogsList.Any())
			{
				sb.AppendLeftRightColText("ИТОГОВЫЕ НАЛОГИ ПО ЧЕКУ(1102-1107)", "", printWidth);
				sb.AppendSeparatorLine(printWidth);
				foreach (var item in nalogsList)
				{
					sb.AppendLeftRightColText(" " + NdsHelper.GetNdsTitle(item.TaxType, iCheck.IsOldNds), string.Format("{0:N2}", item.GetValue(false)), printWidth);
				}
				sb.AppendSeparatorLine(printWidth);
			}
			// The cashier name, cashier INN and tax system are read from the open-check parameters
			// and printed in fixed places. The other parameters are listed near the end.
			var enteredCashier = iCheck.DopOpenParamsList.GetParamValue<string>(KkmParamType.KassirName);
			var enteredCashierInn = iCheck.DopOpenParamsList.GetParamValue<string>(KkmParamType.InnKassir);
			TaxTypeSystem? enteredTaxType = iCheck.DopOpenParamsList.GetParamValue<TaxTypeSystem?>(KkmParamType.SnoType);
			// A null or empty cashier name is replaced by a default text.
			if (enteredCashier.IsNullOrEmpty())
				enteredCashier = "Кассир из кассы по-умолчанию";
			sb.AppendLeftRightColText("Смена №", string.Format("{0}", iCheck.SmenaShiftNumber), printWidth);
			sb.AppendLeftRightColText("Чек №", iCheck.FiscalDocumentNumber ?? "", printWidth);
			sb.AppendLeftRightColText("Дата и время ФД:", string.Format("{0:dd.MM.yyyy HH:mm:ss}", iCheck.FiscalDocumentDate), printWidth);
			sb.AppendLeftRightColText("ФПД:", iCheck.FiscalDocumentSign ?? "", printWidth);
			sb.AppendLeftRightColText("Кассир:", enteredCashier ?? "", printWidth);
			sb.AppendLeftRightColText("ИНН кассира:", enteredCashierInn ?? "", printWidth);
			// The tax system is taken from the check first, then from the device status. When
			// neither has one, a text saying the information is missing is printed instead.
			if (enteredTaxType != null)
				sb.AppendLeftRightColText("СНО:", enteredTaxType.Value.DescriptionAttr() ?? "", printWidth);
			else if (iKkm.Status.TaxSystem != null)
				sb.AppendLeftRightColText("СНО:", iKkm.Status.TaxSystem.Value.DescriptionAttr() ?? "", printWidth);
			else
				sb.AppendLeftRightColText("СНО: ", "в чеке и данных о регистрации информация о СНО отсутствует", printWidth
				);
			sb.AppendLeftRightColText("Заводской номер ККТ:", iKkm.Status.ZavodNumber ?? "", printWidth);
			sb.AppendLeftRightColText("Рег. номер ККТ:", iKkm.Status.RegNumDevice ?? "", printWidth);
			// The format version line appears only when the device reports a version.
			if (iKkm.Status.FfdVersion != null)
				sb.AppendLeftRightColText("Версия ФФД:", iKkm.Status.FfdVersion.DescriptionAttr() ?? "", printWidth);
			sb.AppendLeftRightColText("ФН №:", iKkm.Status.FnSerialNumber ?? "", printWidth);
			sb.AppendLeftRightColText("Наименование организации:", iKkm.Status.NameOrg ?? "", printWidth);
			sb.AppendLeftRightColText("ИНН организации:", iKkm.Status.InnOrg ?? "", printWidth);
			sb.AppendLeftRightColText("Место расчетов:", iKkm.Status.AddressMestaRaschetov ?? "", printWidth);
			sb.AppendLeftRightColText("Адрес расчетов:", iKkm.Status.AddressRaschetov ?? "", printWidth);
			sb.AppendLeftRightColText("E-Mail отправителя:", iKkm.Status.EmailSenderOrg ?? "", printWidth);
			sb.AppendLeftRightColText("Наименование ОФД:", iKkm.Status.OfdName ?? "", printWidth);
			sb.AppendLeftRightColText("Адрес сайта ФНС:", iKkm.Status.FnsWebSite ?? "", printWidth);
			// Open and close parameters together, minus the three printed above, are listed after
			// a separator. When there are none, that separator is left out too.
			var otherTags = iCheck.DopOpenParamsList.Concat(iCheck.DopCloseParamsList).Where(x => !x.Type.IsIn(
				KkmParamType.KassirName
				, KkmParamType.InnKassir
				, KkmParamType.SnoType
				)).ToList();
			if (otherTags.Any())
			{
				sb.AppendSeparatorLine(printWidth);
				foreach (var item in otherTags)
				{
					sb.AppendLeftRightColText(string.Format("{0} ({1}):", item.Title, item.Number), string.Format("{0}", (object)item.Value), printWidth);
				}
			}
			sb.AppendSeparatorLine(printWidth);
			sb.AppendEmptyLine(printWidth);
			sb.AppendCenteredText("ДАННЫЙ ЧЕК НЕ ЯВЛЯЕТСЯ РЕАЛЬНЫМ ФИСКАЛЬНЫМ ДОКУМЕНТОМ!", printWidth);
			sb.AppendEmptyLine(printWidth);
			sb.AppendSeparatorLine(printWidth);
			sb.AppendEmptyLine(printWidth);
			sb.AppendCenteredText("ЖДЕМ ВАС СНОВА!", printWidth);
			sb.AppendEmptyLine(printWidth);
			sb.AppendSeparatorLine(printWidth);
			return sb.ToString();
		}

		private static void AppendNalogLineIfNeeded(this StringBuilder iTape, int iTapeWidth)
		{
		}

		#region StingbuilderLineAppenders

		private static void AppendEmptyLine(this StringBuilder iTape, int iTapeWidth)
		{
			// Adds a line of spaces exactly as wide as the tape.
			iTape.AppendLine(" ".PadRight(iTapeWidth));
		}

		private static void AppendSeparatorLine(this StringBuilder iTape, int iTapeWidth, char iSeparator = '-')
		{
			// The separator is two characters wider than the tape: 52 dashes at width 50.
			iTape.AppendLine(new string(iSeparator, iTapeWidth + 2));
		}

		private static void AppendLeftColText(this StringBuilder iTape, string iTitle, string iContent, int iTapeWidth)
		{
			iTape.AppendLine((iTitle.ToUpper() + iContent).PadRight(iTapeWidth));
		}

		private static void AppendLeftColText(this StringBuilder iTape, string iContent, int iTapeWidth)
		{
			// PadRight never shortens text, so a name longer than the width stays on one longer
			// line.
			iTape.AppendLine((iContent ?? "").PadRight(iTapeWidth));
		}

		private static void AppendRightColText(this StringBuilder iTape, string iContent, int iTapeWidth)
		{
			// Content is right-aligned to the width; null prints as a blank line of full width.
			iTape.AppendLine((iContent ?? "").PadLeft(iTapeWidth));
		}

		private static void AppendLeftRightColText(this StringBuilder iTape, string iTitle, string iContent, int iTapeWidth)
		{
			// An empty content (such as a position without 1212 or 1214) prints as an empty column.
			int titleWidth = iTitle.Length;
			int contentWidth = (iContent ?? "").Length;

			// The joining space counts toward the width. At width 50, a 25-character title such as
			// "Наименование организации:" with 30 characters of content needs 56 columns. The
			// title then goes on its own line, and the content is wrapped at words, with each line
			// right-aligned to the width.
			if (titleWidth + 1 + contentWidth > iTapeWidth)
			{
				iTape.AppendLine(iTitle.PadRight(titleWidth));
				var wrappedLines = iContent.WrapByWordsToLines(iTapeWidth);
				foreach (var line in wrappedLines)
				{
					iTape.AppendLine((line ?? "").PadLeft(iTapeWidth));
				}
			}
			else
			{
				// The content is padded to the width minus the title length and the joining space,
				// so the line fills the tape. For example, "ИТОГО" plus the padded content gives
				// 5 + 1 + 44 = 50 at width 50.
				iTape.AppendLine(iTitle.PadRight(iTitle.Length) + " " + (iContent ?? "").PadLeft(iTapeWidth - iTitle.Length - 1));
			}
		}

		private static void AppendTwoColumnText(this StringBuilder iTape, string iTitle1, string iContent1, string iTitle2, string iContent2, int iTapeWidth)
		{
			iTape.AppendLine((iTitle1 + iContent1).PadRight(iTapeWidth / 2) + " " + (iTitle2 + iContent2).PadLeft(iTapeWidth / 2));
		}

		private static void AppendCenteredText(this StringBuilder iTape, string iContent, int iTapeWidth)
		{
			// The text is first wrapped at word boundaries, so each line fits the width before it
			// is centered.
			var wrappedLines = iContent.WrapByWordsToLines(iTapeWidth);
			foreach (var line in wrappedLines)
			{
				iTape.AppendLine(AlignCenter(line, iTapeWidth));
			}
		}

		/// <summary>
		/// Null text, or text as wide as the tape or wider, is returned unchanged. Otherwise the
		/// smaller half of the padding goes on the left: "ЖДЕМ ВАС СНОВА!" is 15 characters, so at
		/// width 50 it gets 17 spaces before it and 18 after.
		/// </summary>
		private static string AlignCenter(string iText, int iTapeWidth)
		{
			if (iText == null || iTapeWidth <= iText.Length)
				return iText;
			var padding = iTapeWidth - iText.Length;
			return iText.PadLeft(iText.Length + padding / 2, ' ').PadRight(iTapeWidth, ' ');
		}
		#endregion

	}
}
