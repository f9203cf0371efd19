/*
 * Runs scripted fiscal-check scenarios against a BaseKkm device and returns a KkmCheckSession with
 * an entry for each check made. Every check follows the same call order: OpenCheck, then one
 * RegisterPosition per line item, then one or more ApplyPayment calls (or
 * KkmHelper.ApplyFullCheckPayment), then CloseCheck. Extra attributes go through KkmParamHelper:
 * check-level values are set before OpenCheck, and position-level values before each
 * RegisterPosition. Most scenarios finish with MakeVozvrat, which makes a full return of every
 * recorded Sell or Buy check. In Service.IsDebugMode no returns are made and shifts are not
 * closed, so the printed checks stay in an open shift.
 */
namespace Open.Kkm.Base.Tests
{
  using Common.Helpers;
  using Open.Kkm.Base.Helpers;
  using Common.Enums;
  using System.Linq;
  using Common;
  using Garvanix.Extensions;
  using JalviRa.Helpers;

  /// <summary>
  /// Тестовые сценарии фискальных чеков.
  /// </summary>
  public static class KkmTests
    {
        /// <summary>
        /// Примеры самостоятельно онлайн.
        /// Чек за наличный расчет 
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns>Session.</returns>
        public static KkmCheckSession MakePrimer1(BaseKkm iKkm)
        {
            // Collects an entry for each check this scenario makes. MakeVozvrat later reads it to
            // decide which checks to return.
            var session= new KkmCheckSession();
            var posName = "колбаса Брауншвейгская";
            var posName2 = "яйцо куриное С0";

            // Closing first and then opening starts the example in a fresh shift. In debug mode
            // CloseSmenaIfNeeded does nothing, so an already open shift is reused instead.
            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            // Чек №1 за наличный расчет
            iKkm.OpenCheck(CheckType.Sell);
            // Here the session entry is taken right after OpenCheck, while most scenarios take it
            // after CloseCheck. The entry records whatever iKkm.CntCheck holds at the call, so
            // moving the call can change what is recorded.
            session.Add(iKkm.CntCheck);
            // The quantity is fractional: 0.3 × 300 = 90 for this line. With the next position at
            // 1 × 100, the goods total 190.
            iKkm.RegisterPosition(new KkmCheckPosition(posName, 0.3, 300, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            iKkm.RegisterPosition(new KkmCheckPosition(posName2, 1, 100, TaxTypeGroup.Nds10, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 400);
            iKkm.CloseCheck();

            // Appends a full return for each Sell check recorded above, so the cash register ends
            // where it started. In debug mode this call returns at once.
            MakeVozvrat(iKkm, session);

            // Closing after the returns keeps the sale, its return and the shift report together
            // in one shift.
            CloseSmenaIfNeeded(iKkm);
            return session;
        }


        /// <summary>
        /// Примеры самостоятельно онлайн.
        /// ПРИМЕР 2.1
        /// Клиент приобрел Подарочную карту на сумму 1000р. за наличный расчет.
        /// Затем клиент приобрел товар стоимостью 1000р. и в качестве оплаты применил Подарочную карту (зачет аванса).
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns>Session.</returns>
        public static KkmCheckSession MakePrimer21(BaseKkm iKkm)
        {
            // Two checks: the first sells the card as an advance for cash, and the second spends
            // that advance on goods.
            var session = new KkmCheckSession();
            var primerTovGift = "подарочная карта на 1000р";
            var primerTovGift2 = "тушь для ресниц";

            // Same shift preparation as every numbered example: close whatever is open (outside
            // debug mode), then make sure a shift is open.
            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек1: Продаем подарочную карту на 1000р за наличку");
            iKkm.OpenCheck(CheckType.Sell);
            // The gift card is sold as an advance payment (SposobRascheta.Avans) with the
            // 20/120 calculated rate. That is what lets the next check pay for goods with
            // PaymentType.PredvOplata_Avans.
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift, 1, 1000, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Platej, SposobRascheta.Avans));
            // Cash 1000 equals the single 1 × 1000 card position, so the first check is fully
            // paid.
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 1000);
            iKkm.CloseCheck();
            // The entry is added after CloseCheck, so it records CntCheck as it stands once the
            // check is closed.
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек2: Продаем товар на 1000р за счет приобретенной подарочной карты(пойдет авансом)");
            iKkm.OpenCheck(CheckType.Sell);
            // The goods line uses the plain 20% group and full prepayment, unlike the card line,
            // which used the calculated rate and Avans.
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift2, 1, 1000, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            // The whole 1 × 1000 total is settled from the advance, so no cash or card money
            // changes hands on this check.
            iKkm.ApplyPayment(PaymentType.PredvOplata_Avans, 1000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            // Both Sell checks are returned, the card sale and the goods sale, each with its own
            // full return.
            MakeVozvrat(iKkm, session);

            CloseSmenaIfNeeded(iKkm);
            return session;
        }



        /// <summary>
        /// Примеры самостоятельно онлайн.
        /// ПРИМЕР 2.2   склад «духи»
        /// Сначала клиент приобрел подарочную карту на 1000р.
        /// Затем клиент приобрел товар на сумму 11940 р., 1000р. оплатил картой и доплатил разницу безналичным расчетом.
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns>Session.</returns>
        public static KkmCheckSession MakePrimer22(BaseKkm iKkm)
        {
            // Same card sale as example 2.1, followed by a goods check that mixes the advance with
            // a cashless payment.
            var session = new KkmCheckSession();
            var primerTovGift = "подарочная карта на 1000р";
            var primerTovGift2 = "духи DIOR";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек1: Продаем подарочную карту на 1000р за наличку");
            iKkm.OpenCheck(CheckType.Sell);
            // The card check is identical to example 2.1: 1000 at the calculated 20/120 rate,
            // marked as an advance.
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift, 1, 1000, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Platej, SposobRascheta.Avans));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 1000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек2: Продаем товар на 11940р за счет приобретенной подарочной карты(пойдет авансом) и доплаты");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift2, 1, 11940, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            // The split covers the 11940 total: 10940 cashless + 1000 from the advance = 11940.
            iKkm.ApplyPayment(PaymentType.Beznalichnimi, 10940);
            // Payments are applied one after another on the same open check, and together they
            // must reach the position total before CloseCheck.
            iKkm.ApplyPayment(PaymentType.PredvOplata_Avans, 1000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            MakeVozvrat(iKkm, session);

            CloseSmenaIfNeeded(iKkm);
            return session;
        }


        /// <summary>
        /// Примеры самостоятельно онлайн.
        /// ПРИМЕР 2.3   склад «икра»
        /// Сначала клиент приобрел подарочную карту на 1000р.
        /// Затем клиент приобрел товар, оплатив его подарочной картой (зачет аванса),
        /// а остаток на карте списан отдельной позицией.
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns></returns>
        public static KkmCheckSession MakePrimer23(BaseKkm iKkm)
        {
            // Card sale followed by a goods check where the unused part of the card is written off
            // as its own position.
            var session = new KkmCheckSession();
            var primerTovGift = "подарочная карта на 1000р";
            var primerTovGift2 = "икра лососевая";
            // Name of the write-off position registered for the card remainder in the second
            // check.
            var roundPosName = "превышение подар.карты";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек1: Продаем подарочную карту на 1000р за наличку");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift, 1, 1000, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Platej, SposobRascheta.Avans));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 1000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек2: Продаем товар на 851р за счет приобретенной подарочной карты(пойдет авансом), а остаток карты(сдача) списывается отдельной позицией");
            iKkm.OpenCheck(CheckType.Sell);
            // The quantity is fractional: 0.2 × 4255 = 851.
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift2, 0.2, 4255, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            // The leftover on the card is written off as an untaxed OtherItems position. Its 149
            // is the remainder of the card (1000 − 851), so the check totals the advance applied
            // below.
            iKkm.RegisterPosition(new KkmCheckPosition(roundPosName, 1, 149, TaxTypeGroup.NoNalog, PredmetRascheta.OtherPredmet, SposobRascheta.Predoplata100));
            iKkm.ApplyPayment(PaymentType.PredvOplata_Avans, 1000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            // MakeVozvrat returns both Sell checks; the write-off position is returned along with
            // the goods because the whole check is returned.
            MakeVozvrat(iKkm, session);

            CloseSmenaIfNeeded(iKkm);
            return session;
        }


        /// <summary>
        /// Примеры самостоятельно онлайн.
        /// ПРИМЕР 2.4   склад «икра»
        /// Сначала клиент приобрел подарочную карту на 1000р.
        /// Затем клиент приобрел товар, оплатив его подарочной картой (зачет аванса),
        /// остаток на карте не списывается.
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns></returns>
        public static KkmCheckSession MakePrimer24(BaseKkm iKkm)
        {
            // Same flow as example 2.3, but the second check carries only the goods position.
            var session = new KkmCheckSession();
            var primerTovGift = "подарочная карта на 1000р";
            var primerTovGift2 = "икра лососевая";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек1: Продаем подарочную карту на 1000р за наличку");
            iKkm.OpenCheck(CheckType.Sell);
            // The card check is identical to the earlier examples, so the advance available to the
            // next check is again 1000.
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift, 1, 1000, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Platej, SposobRascheta.Avans));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 1000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек2: Продаем товар на 851р за счет приобретенной подарочной карты(пойдет авансом), а остаток карты(сдача) НЕ списывается");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition(primerTovGift2, 0.2, 4255, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            // This check has only the 0.2 × 4255 = 851 position against a 1000 advance, with no
            // write-off position. The card remainder is not written off, unlike MakePrimer23.
            iKkm.ApplyPayment(PaymentType.PredvOplata_Avans, 1000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            // Returns the card check and the goods check; the returned goods check again applies a
            // 1000 advance against an 851 position.
            MakeVozvrat(iKkm, session);

            CloseSmenaIfNeeded(iKkm);
            return session;
        }

        /// <summary>
        /// Пример3 из документации: Полный расчет.
        /// Чек №1: предоплата 31000р наличными — частичная за позиции 1 и 3, полная за позицию 2.
        /// Чек №2: отгрузка всех позиций с зачетом аванса 31000р и передачей остатка 58023р в кредит.
        /// Чеки №3 и №4: оплата кредита за позиции 1 и 3 наличными.
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns></returns>
        public static KkmCheckSession MakePrimer3(BaseKkm iKkm)
        {
            // Four Sell checks: a prepayment, a shipment that uses it plus credit, and two checks
            // that pay the credit off.
            var session = new KkmCheckSession();
            var tovarName1 = "монитор Samsung";
            var tovarName2 = "HP LaserJet";
            var tovarName3 = "Canon Canoscan";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек №1. Выполняем частичн. предоплату п1 и п3 + полную за п2");
            iKkm.OpenCheck(CheckType.Sell);
            // Prepayment lines total 8365 + 12635 + 10000 = 31000, which equals the cash at the
            // end of this check and the advance used in check 2.
            iKkm.RegisterPosition(new KkmCheckPosition("предоплата за 2шт " + tovarName1, 1, 8365, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Platej, SposobRascheta.PartPredoplata));
            // The 12635 here equals the second item's full shipment price in check 2, which is why
            // it is marked RaschetFull while the other two are partial prepayments.
            iKkm.RegisterPosition(new KkmCheckPosition("предоплата за 1 шт. " + tovarName2, 1, 12635, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Platej, SposobRascheta.RaschetFull));
            iKkm.RegisterPosition(new KkmCheckPosition("предоплата за 3шт " + tovarName3, 1, 10000, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Platej, SposobRascheta.PartPredoplata));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 31000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек №2 - отгрузка в кредит и с учетом аванса из чека 1");
            iKkm.OpenCheck(CheckType.Sell);
            // The shipment total is 2 × 16459 + 12635 + 3 × 14490 = 89023. This is covered by the
            // 31000 advance plus 58023 on credit below.
            iKkm.RegisterPosition(new KkmCheckPosition("отгрузка " + tovarName1, 2, 16459, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.PeredachaVCredit));
            iKkm.RegisterPosition(new KkmCheckPosition("отгрузка " + tovarName2, 1, 12635, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.PeredachaVCredit));
            iKkm.RegisterPosition(new KkmCheckPosition("отгрузка " + tovarName3, 3, 14490, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.PeredachaVCredit));
            iKkm.ApplyPayment(PaymentType.PredvOplata_Avans, 31000); // аванс клиента
            iKkm.ApplyPayment(PaymentType.PostOplata_Credit, 58023); // по кредиту
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек №3 - оплата кредита за позиции 1 и 3");
            iKkm.OpenCheck(CheckType.Sell);
            // Credit repaid per item over checks 3 and 4. Item one: 2 × 16459 − 8365 = 24553 =
            // 16500 + 8053. Item three: 3 × 14490 − 10000 = 33470 = 16500 + 16970.
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита " + tovarName1, 1, 16500, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита " + tovarName3, 1, 16500, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            // The cash equals the two credit lines, 16500 + 16500 = 33000.
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 33000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек №4 - еще оплата кредита за позиции 1 и 3");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита " + tovarName1, 1, 8053, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита " + tovarName3, 1, 16970, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            // 8053 + 16970 = 25023. Added to check 3, 33000 + 25023 = 58023, the credit opened in
            // check 2.
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 25023);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            // All four Sell checks are recorded, so the returns also cover the two
            // credit-repayment checks.
            MakeVozvrat(iKkm, session);

            CloseSmenaIfNeeded(iKkm);
            return session;
        }


        /// <summary>
        /// Пример4 из документации: Частичный расчет и кредит.
        /// Продан товар на 43584р: 23584р оплачено наличными, 20000р передано в кредит.
        /// Затем кредит погашен двумя платежами по 10000р (безналичными и наличными).
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns></returns>
        public static KkmCheckSession MakePrimer4(BaseKkm iKkm)
        {
            // One check sells three items partly on credit, then two checks repay the credit.
            var session = new KkmCheckSession();
            var tovarName1 = "монитор Samsung";
            var tovarName2 = "HP LaserJet";
            var tovarName3 = "Canon Canoscan";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек №1. оплачиваем 23584р наличными сразу, а 20000р в кредит");
            iKkm.OpenCheck(CheckType.Sell);
            // All three goods lines use RaschetPartAndCredit and no tax, so the single check
            // records both the paid and the credited part.
            iKkm.RegisterPosition(new KkmCheckPosition(tovarName1, 1, 16459, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.RaschetPartAndCredit));
            iKkm.RegisterPosition(new KkmCheckPosition(tovarName2, 1, 12635, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.RaschetPartAndCredit));
            iKkm.RegisterPosition(new KkmCheckPosition(tovarName3, 1, 14490, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.RaschetPartAndCredit));
            // Positions total 16459 + 12635 + 14490 = 43584. That is covered by 23584 cash now and
            // 20000 on credit (23584 + 20000 = 43584).
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 23584);
            iKkm.ApplyPayment(PaymentType.PostOplata_Credit, 20000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек №2 - оплата кредита на 10k");
            iKkm.OpenCheck(CheckType.Sell);
            // Each repayment check splits 10000 as 4000 + 3000 + 3000 across the three items. Two
            // such checks repay the 20000 credit.
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита за " + tovarName1, 1, 4000, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита за " + tovarName2, 1, 3000, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита за " + tovarName3, 1, 3000, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            // The first repayment is cashless and the second, in check 3, is cash, so both payment
            // types appear in repayment checks.
            iKkm.ApplyPayment(PaymentType.Beznalichnimi, 10000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек №3 - еще оплата кредита на 10k");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита за " + tovarName1, 1, 4000, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита за " + tovarName2, 1, 3000, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            iKkm.RegisterPosition(new KkmCheckPosition("оплата кредита за " + tovarName3, 1, 3000, TaxTypeGroup.NoNalog, PredmetRascheta.Platej, SposobRascheta.OplataCredita));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 10000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            MakeVozvrat(iKkm, session);

            CloseSmenaIfNeeded(iKkm);
            return session;
        }


        /// <summary>
        /// Пример5 из документации: Смешанная оплата.
        /// Один фискальный чек на 43584р: 23584р оплачено наличными, 20000р безналичными.
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns></returns>
        public static KkmCheckSession MakePrimer5(BaseKkm iKkm)
        {
            // A single check paid by two payment types; there is no credit or advance.
            var session = new KkmCheckSession();
            var tovarName1 = "монитор Samsung";
            var tovarName2 = "HP LaserJet";
            var tovarName3 = "Canon Canoscan";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек №1. оплачиваем 23584р наличными, а 20000р в Безналичными со счета кредитной организации");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition(tovarName1, 1, 16459, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            iKkm.RegisterPosition(new KkmCheckPosition(tovarName2, 1, 12635, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            iKkm.RegisterPosition(new KkmCheckPosition(tovarName3, 1, 14490, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            // Same 43584 total as example 4, split as 23584 cash + 20000 cashless, both applied
            // before CloseCheck.
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 23584);
            iKkm.ApplyPayment(PaymentType.Beznalichnimi, 20000);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            // Only one Sell check is recorded, so exactly one full return follows.
            MakeVozvrat(iKkm, session);

            CloseSmenaIfNeeded(iKkm);

            return session;
        }


        /// <summary>
        /// Пример6 из документации: Сложный чек.
        /// Пользователь создал чек прихода, продав билет на поезд, потом возврат билета, потом сборы за оформление возврата.
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns>Session.</returns>
        public static KkmCheckSession MakePrimer6(BaseKkm iKkm)
        {
            // The return is made explicitly as check 2, so this scenario does not call
            // MakeVozvrat.
            var session = new KkmCheckSession();
            var product = "билет на поезд";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек №1. оплачиваем билет на 1570р");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition(product, 1, 1570, TaxTypeGroup.Nds0, PredmetRascheta.Usluga, SposobRascheta.RaschetFull));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 1570);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек №2 - возврат билета");
            // The Return check mirrors check 1 exactly: same name, quantity, price, group, subject
            // and method, with 1570 paid back in cash.
            iKkm.OpenCheck(CheckType.Return);
            iKkm.RegisterPosition(new KkmCheckPosition(product, 1, 1570, TaxTypeGroup.Nds0, PredmetRascheta.Usluga, SposobRascheta.RaschetFull));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 1570);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText("Чек №3 - сборы с пассажира за оформление возврата");
            iKkm.OpenCheck(CheckType.Sell);
            // The fee is a separate Sell check of 33 with no tax, made after the return rather
            // than netted against it.
            iKkm.RegisterPosition(new KkmCheckPosition("сборы за оформление возврата " + product, 1, 33, TaxTypeGroup.NoNalog, PredmetRascheta.Rabota, SposobRascheta.Predoplata100));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 33);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            // The session holds two Sell checks and one Return check; nothing else is reversed
            // before the shift closes.
            CloseSmenaIfNeeded(iKkm);

            return session;
        }


        /// <summary>
        /// Пример7 из документации: Чек с внутренним возвратом.
        /// В 1-м чеке весь товар оплачен безналичными.
        /// Во 2-м чеке возвращена 2-я позиция с формой оплаты =встречное представление.
        /// В 3-м чеке продан товар на замену с доплатой наличными и зачетом встречного представления.
        /// </summary>
        /// <param name="iKkm">The i KKM.</param>
        /// <returns>Session.</returns>
        public static KkmCheckSession MakePrimer7(BaseKkm iKkm)
        {
            // Sale, return of one item, and a replacement sale. The return is again explicit, so
            // MakeVozvrat is not used.
            var session = new KkmCheckSession();
            var product = "монитор Samsung";
            var replaceProduct = "HP LaserJet 1010";
            var product3 = "Canon Canoscan";
            var newProduct = "HP LaserJet Pro M402n»";

            CloseSmenaIfNeeded(iKkm);
            OpenSmenaIfNeeded(iKkm);

            iKkm.PrintText("Чек №1. полностью оплачиваем наличными весь товар сразу");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition(product, 1, 16459, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            iKkm.RegisterPosition(new KkmCheckPosition(replaceProduct, 1, 12635, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            iKkm.RegisterPosition(new KkmCheckPosition(product3, 1, 14490, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            // 16459 + 12635 + 14490 = 43584, paid entirely cashless.
            iKkm.ApplyPayment(PaymentType.Beznalichnimi, 43584);
            iKkm.CloseCheck(); 
            session.Add(iKkm.CntCheck);

            iKkm.PrintText($"Чек №2 - возвращаем {replaceProduct} как некачественный (используем иную форму оплаты=встречное представление)");
            iKkm.OpenCheck(CheckType.Return);
            // Only the second item is returned, at its original 12635. It is settled with
            // InayaFormaOplaty_VstrechnPredstavl instead of money, which creates the amount that
            // check 3 uses.
            iKkm.RegisterPosition(new KkmCheckPosition(replaceProduct, 1, 12635, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.PeredachaVCredit));
            iKkm.ApplyPayment(PaymentType.InayaFormaOplaty_VstrechnPredstavl, 12635);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            iKkm.PrintText($"Чек №3 - продажа(замена) товара на {newProduct} с доплатой");
            iKkm.OpenCheck(CheckType.Sell);
            iKkm.RegisterPosition(new KkmCheckPosition(newProduct, 1, 17260, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.Predoplata100));
            // The replacement costs 17260 = 4625 cash + 12635 from the returned item.
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 4625);
            iKkm.ApplyPayment(PaymentType.InayaFormaOplaty_VstrechnPredstavl, 12635);
            iKkm.CloseCheck();
            session.Add(iKkm.CntCheck);

            CloseSmenaIfNeeded(iKkm);

            return session;
        }

        /// <summary>
        /// ОТкрываем смену
        /// </summary>
        /// <param name="iKkm"></param>
        public static void OpenSmenaIfNeeded(BaseKkm iKkm)
        {
            // Status is read again for each test. A shift that is already Open is left alone, a
            // Closed one is opened, and an Expired one is closed and then reopened.
            if (iKkm.Status.SmenaState == SmenaState.Closed)
                iKkm.OpenSmena();
            if (iKkm.Status.SmenaState == SmenaState.Expired)
            {
                // Смена истекла: закрываем ее и открываем новую
                iKkm.CloseSmena();
                iKkm.OpenSmena();
            }
        }

        /// <summary>
        /// Закрываем смену
        /// </summary>
        /// <param name="iKkm"></param>
        public static void CloseSmenaIfNeeded(BaseKkm iKkm)
        {
            // Any state other than Closed, including Expired, leads to CloseSmena. In debug mode
            // the shift is never closed from here.
            if (!Service.IsDebugMode && iKkm.Status.SmenaState != SmenaState.Closed)
                iKkm.CloseSmena();
        }

        /// <summary>
        /// Вернем все обратно.
        /// </summary>
        /// <param name="iKkm"></param>
        /// <param name="iHistory"></param>
        private static void MakeVozvrat(BaseKkm iKkm, KkmCheckSession iHistory)
        {
            // Together with CloseSmenaIfNeeded skipping in debug mode, this leaves every test
            // check unreversed and the shift open.
            if (Service.IsDebugMode)
                return; // Если мы в дебаге, то значит тестим, и возвращать не нужно.

            // Prints a heading before the returns so they are marked off on the paper tape.
            KkmHelper.PrintTilteString(iKkm, "ДЕЛАЕМ ВОЗВРАТ");

            // Only Sell and Buy entries are returned, so Return checks already in the session are
            // never returned again. IsIn is given CheckType? to match the entries' CheckType.
            // ToList takes a snapshot, so the loop does not enumerate iHistory while adding to it,
            // and the new return entries are not picked up.
            var historyGood = iHistory.Where(x => x.CheckType.IsIn<CheckType?>(CheckType.Sell, CheckType.Buy)).ToList();

            foreach (var history in historyGood)
            {
                KkmHelper.MakeFullVozvrat(iKkm, history);
                // Each full return gets its own session entry, so the returned session lists the
                // original checks followed by their returns.
                iHistory.Add(iKkm.CntCheck);// cntCheck уже изменился!!
            }
        }

        /// <summary>
        /// Создать отладочную проверку
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns>The Result.</returns>
        public static KkmCheckSession MakeDebugTest(BaseKkm iKkm)
        {
            // Does no shift checks: it closes and reopens unconditionally and returns an empty
            // session, because no check is made.
            var session = new KkmCheckSession();
            iKkm.CloseSmena();
            iKkm.OpenSmena();
            return session;
        }

        /// <summary>
        /// Создать простой чек.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns>The Result.</returns>
        public static KkmCheckSession MakeSimpleCheck(BaseKkm iKkm)
        {
            // Does not open a shift or make returns, so the caller must make sure a shift is open
            // and must reverse the check if needed.
            var session = new KkmCheckSession();
            iKkm.OpenCheck(CheckType.Sell);
            // Totals are 1 × 0.01 + 2 × 0.01 = 0.03.
            iKkm.RegisterPosition(new KkmCheckPosition("Монитор Samsung", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            iKkm.RegisterPosition(new KkmCheckPosition("Принтер HP LaserJet", 2, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            // The entry is taken before CloseCheck, as in MakePrimer1.
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();
            return session;
        }

        /// <summary>
        /// Создать тестовый фискальный чек для проверки всех типов налогообложения.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns>The Result.</returns>
        public static KkmCheckSession MakeAllTaxTypeTestCheck(BaseKkm iKkm)
        {
            var session = new KkmCheckSession();
            // One check is made per value of TaxTypeSystem, each in its own open-close cycle.
            var taxTypeSystemValues = EnumHelper.GetValues<TaxTypeSystem>();
            foreach (var taxTypeSystem in taxTypeSystemValues)
            {
                // The tax system is a check-level parameter, so it must be set before OpenCheck to
                // apply to the check opened next.
                KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.SnoType, taxTypeSystem);
                iKkm.OpenCheck(CheckType.Sell);
                // The description is embedded in the position name so each printed check shows
                // which tax system it was made under.
                iKkm.RegisterPosition(new KkmCheckPosition("TaxType_[" + taxTypeSystem.DescriptionAttr() + "]", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
                KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
                session.Add(iKkm.CntCheck);
                iKkm.CloseCheck();
            }

            MakeVozvrat(iKkm, session);

            return session;
        }

        /// <summary>
        /// Создать тестовый фискальный чек для проверки всех предметов расчета и способов расчета.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns>The Result.</returns>
        public static KkmCheckSession MakeAllPredmetRashcetaSposobRashTestCheck(BaseKkm iKkm)
        {
            // The first check holds every chosen subject and method; the second holds only the
            // OplataCredita position.
            var session = new KkmCheckSession();
            iKkm.OpenCheck(CheckType.Sell);
            // Only subjects whose enum value is at most PredmetRascheta.Platej are registered, so
            // the set depends on the enum's numeric order.
            foreach (var predmetRascheta in EnumHelper.GetValues<PredmetRascheta>().Where(x => x <= PredmetRascheta.Platej))
            {
                iKkm.RegisterPosition(new KkmCheckPosition("ПР_[" + predmetRascheta.DescriptionAttr() + "]", 1, 1, TaxTypeGroup.Nds20_18, predmetRascheta, SposobRascheta.RaschetFull));
            }
            
            foreach (var SposobRash in EnumHelper.GetValues<SposobRascheta>())
            {
                // OplataCredita is kept out of the mixed check and registered alone in the second
                // check below.
                if (SposobRash == SposobRascheta.OplataCredita) // пробивается отдельным чеком
                    continue;
                iKkm.RegisterPosition(new KkmCheckPosition("СР_[" + SposobRash.DescriptionAttr() + "]", 1, 1, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRash));
            }
            // A fixed cash amount of 150 is applied here and in the second check, whatever the
            // number of 1.00 positions registered.
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 150);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();
            iKkm.OpenCheck(CheckType.Sell);
            var sposobRashLast = SposobRascheta.OplataCredita;
            // The second check carries just the credit-payment method, at 1 × 1.
            iKkm.RegisterPosition(new KkmCheckPosition("СР_[" + sposobRashLast.DescriptionAttr() + "]", 1, 1, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, sposobRashLast));
            iKkm.ApplyPayment(PaymentType.Nalichnimi, 150);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();

            // Both Sell checks are returned.
            MakeVozvrat(iKkm, session);
            return session;
        }

        /// <summary>
        /// Создать тестовый фискальный чек для случаев, когда в позиции указан НДС в наименовании
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns>The Result.</returns>
        public static KkmCheckSession MakeNalogTestCheck(BaseKkm iKkm)
        {
            // First prints which device tax number each TaxTypeGroup maps to in iKkm.Options, so
            // the operator can compare it with the check below.
            var session = new KkmCheckSession();
            iKkm.PrintText("Текущие установки позиций:");
            iKkm.PrintText("НДС0: " + iKkm.Options.TaxTypeNumberNds0.DescriptionAttr());
            iKkm.PrintText("НДС10: " + iKkm.Options.TaxTypeNumberNds10.DescriptionAttr());
            iKkm.PrintText("НДС20: " + iKkm.Options.TaxTypeNumberNds20_18.DescriptionAttr());
            iKkm.PrintText("БезНалога: " + iKkm.Options.TaxTypeNumberNoNalog.DescriptionAttr());
            iKkm.PrintText("НДС10_110: " + iKkm.Options.TaxTypeNumberNds10110.DescriptionAttr());
            iKkm.PrintText("НДС20_120: " + iKkm.Options.TaxTypeNumberNds20_120_18118.DescriptionAttr());
            iKkm.OpenCheck(CheckType.Sell);
            // Each name states the group passed in the same call, one position per group at 0.01.
            // On the printed check the tax shown for a line should match the label in its name.
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовая позиция (НДС0)", 1, 0.01, TaxTypeGroup.Nds0, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовая позиция (НДС10)", 1, 0.01, TaxTypeGroup.Nds10, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовая позиция (НДС20)", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовая позиция (БезНалога)", 1, 0.01, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовая позиция (НДС10_110)", 1, 0.01, TaxTypeGroup.Nds10110, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовая позиция (НДС20_120)", 1, 0.01, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));

            // The full check total is paid in cash by the helper rather than by a fixed amount.
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();

            // The check itself is not verified in code; this printed line tells the operator what
            // to compare.
            KkmHelper.PrintTilteString(iKkm, "Если в позициях НДС совпал с указанным в наименовании, то все хорошо!");
            MakeVozvrat(iKkm, session);

            return session;
        }

        /// <summary>
        /// Создать кастомный фискальный чек для теста отдельных аргументов.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns></returns>
        public static KkmCheckSession MakeCustomAttributesTestCheck(BaseKkm iKkm)
        {
            // Four check-level attributes are set before OpenCheck so they attach to this one
            // check.
            var session = new KkmCheckSession();

            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.KassirName, "[КАССИР]Пушкин А.С.");
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.InnPokupatela, "526317984689");
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.AddressClient, "buyer@shop.example");
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.EmailSenderCheck, "robot@shop.example");
            iKkm.OpenCheck(CheckType.Sell);
            // A single untaxed 0.01 position keeps the test check as small as possible.
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовая позиция", 1, 0.01, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();
            MakeVozvrat(iKkm, session);
            return session;
        }

        /// <summary>
        /// Создать фискальный чек для теста всех типов оплаты.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns></returns>
        public static KkmCheckSession MakeAllPayTypesTestCheck(BaseKkm iKkm)
        {
            var session = new KkmCheckSession();

            iKkm.OpenCheck(CheckType.Sell);
            // The position is 0.15, and the loop below applies 0.01 per non-cash type.
            iKkm.RegisterPosition(new KkmCheckPosition("Тест", 1, 0.15, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            // Every PaymentType except Nalichnimi gets 0.01. Cash is skipped here because the
            // helper call below pays the rest of the check in cash.
            foreach (PaymentType paymentType in EnumHelper.GetValues<PaymentType>())
            {
                if (paymentType == PaymentType.Nalichnimi)
                    continue;
                iKkm.ApplyPayment(paymentType, 0.01);
            }
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();
            // The one Sell check is returned, covering every payment type used.
            MakeVozvrat(iKkm, session);
            return session;
        }

        /// <summary>
        /// Создать приход и возвраты с разными ставками НДС по датам покупки.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns></returns>
        public static KkmCheckSession MakeVozvratNds18_20_18118_20120(BaseKkm iKkm)
        {
            // One untaxed sale, then four explicit returns; MakeVozvrat is not called because the
            // returns are made here.
            var session = new KkmCheckSession();
            iKkm.OpenCheck(CheckType.Sell);
            // The sale is 1 × 1000, and the four returns of 250 below add up to the same 1000.
            iKkm.RegisterPosition(new KkmCheckPosition("Тестовый приход", 1, 1000, TaxTypeGroup.NoNalog, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();

            KkmHelper.PrintTilteString(iKkm, "ТЕСТИРОВАНИЕ ВОЗВРАТОВ С РАЗНЫМИ НДС");

            // TargetDocDate is a check-level parameter set before each return's OpenCheck. Between
            // the two Nds20_18 returns, and between the two Nds20120_18118 returns, only this date
            // differs.
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.TargetDocDate, "20.06.2018");
            iKkm.OpenCheck(CheckType.Return);
            iKkm.RegisterPosition(new KkmCheckPosition("Возврат с НДС18% по чеку за 2018 год", 1, 250, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();

            // Same group as the previous return, with only the date changed.
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.TargetDocDate, "20.06.2019");
            iKkm.OpenCheck(CheckType.Return);
            iKkm.RegisterPosition(new KkmCheckPosition("Возврат с НДС20% по чеку за 2019 год", 1, 250, TaxTypeGroup.Nds20_18, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();

            // The date is set again for every return instead of being left from an earlier check.
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.TargetDocDate, "20.06.2018");
            iKkm.OpenCheck(CheckType.Return);
            iKkm.RegisterPosition(new KkmCheckPosition("Возврат с НДС18/118% по чеку за 2018 год", 1, 250, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();

            // The last return completes the 4 × 250 = 1000 against the sale.
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.TargetDocDate, "20.06.2019");
            iKkm.OpenCheck(CheckType.Return);
            iKkm.RegisterPosition(new KkmCheckPosition("Возврат с НДС20/120% по чеку за 2019 год", 1, 250, TaxTypeGroup.Nds20120_18118, PredmetRascheta.Tovar, SposobRascheta.RaschetFull));
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();
            return session;
        }

        /// <summary>
        /// Создать фискальный чек для теста маркированных товаров.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns></returns>
        public static KkmCheckSession MakeMarkirovkaTest(BaseKkm iKkm)
        {
            var session = new KkmCheckSession();

            // The marking parameters are position-level, so they are set after OpenCheck and
            // repeated before each RegisterPosition they belong to.
            iKkm.OpenCheck(CheckType.Sell);

            // Each block sets the send method, product type, mark type and identifiers, then
            // registers one excisable 0.01 position.
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSendMethod, MarkSendMethod.Partial);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkProductType, MarkProductType.Tabak);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkType, MarkType.Gs1DataMatrix); // 17485
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkGtin, "98765432101234");
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSerialNumber, "ABC1234");
            iKkm.RegisterPosition(new KkmCheckPosition("Сигареты из одуванчиков", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.PodakziznTovar, SposobRascheta.RaschetFull));

            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSendMethod, MarkSendMethod.Partial);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkProductType, MarkProductType.Tabak);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkType, MarkType.Gs1DataMatrix); // 17485
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkGtin, "07046261398572");
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSerialNumber, "TEST563211111");
            iKkm.RegisterPosition(new KkmCheckPosition("Лекарство от меланхолии", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.PodakziznTovar, SposobRascheta.RaschetFull));

            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSendMethod, MarkSendMethod.Partial);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkProductType, MarkProductType.MehIzdelia);
            // This block registers a serial number but, unlike the other three, sets no MarkGtin
            // before its position.
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkType, MarkType.MehIzdelia); // 21062
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkProductType, MarkProductType.MehIzdelia);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSerialNumber, "MEHIZD34567890123456");
            iKkm.RegisterPosition(new KkmCheckPosition("Шуба из меха птицы", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.PodakziznTovar, SposobRascheta.RaschetFull));

            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSendMethod, MarkSendMethod.Partial);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkProductType, MarkProductType.Obuv);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkType, MarkType.Gs1DataMatrix); // 17485
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkGtin, "66666666666666");
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.MarkSerialNumber, "OBUV113456789");
            iKkm.RegisterPosition(new KkmCheckPosition("Сапоги из драконьей кожи", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.PodakziznTovar, SposobRascheta.RaschetFull));

            // All four marked positions are paid together in cash and returned together by
            // MakeVozvrat.
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();
            MakeVozvrat(iKkm, session);

            return session;
        }

        /// <summary>
        /// Создать чек с новыми тегами 1227-1231 для зарубежных сделок.
        /// </summary>
        /// <param name="iKkm">The iKkm.</param>
        /// <returns>The Result.</returns>
        public static KkmCheckSession MakeTest1227_1231(BaseKkm iKkm)
        {
            var session = new KkmCheckSession();
            // Buyer name and tax number are check-level and must be set before OpenCheck.
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.Pokupatel, "ООО \"Рога и Копыта\"");
            KkmParamHelper.SetOpenCheckParam(iKkm, KkmParamType.InnPokupatela, "3664069397");
            iKkm.OpenCheck(CheckType.Sell);
            // позиция первая
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.Akciz, 666.6);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.KodStranyProishTovara, "492");
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.NomerTamojDeclaration, "123456");
            iKkm.RegisterPosition(new KkmCheckPosition("Иностранные сапоги", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.Platej, SposobRascheta.RaschetFull));
            // позиция вторая
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.Akciz, 911.1);
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.KodStranyProishTovara, "004");
            KkmParamHelper.SetPositionParam(iKkm, KkmParamType.NomerTamojDeclaration, "654321");
            iKkm.RegisterPosition(new KkmCheckPosition("Иностранный алколголь", 1, 0.01, TaxTypeGroup.Nds20_18, PredmetRascheta.PodakziznTovar, SposobRascheta.RaschetFull));

            // Both 0.01 positions are paid in cash in full before the check is closed and then
            // returned.
            KkmHelper.ApplyFullCheckPayment(iKkm, PaymentType.Nalichnimi);
            session.Add(iKkm.CntCheck);
            iKkm.CloseCheck();
            MakeVozvrat(iKkm, session);
            return session;
        }
    }
}
