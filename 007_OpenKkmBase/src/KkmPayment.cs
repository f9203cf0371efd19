/*
 * Represents one payment on a check as a nullable payment type and an amount. GetErrors collects
 * validation messages and ToString formats a readable line.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Open.Kkm.Base.Interfaces;
using Open.Kkm.Common.Enums;
using JalviRa.Helpers;

namespace Open.Kkm.Base {
    /// <summary>Оплата</summary>
    public class KkmPayment : IValidatable {
        /// <summary>Вид/тип оплаты</summary>
        [DisplayName("Вид оплаты")]
        public PaymentType? PaymentType { get; set; }
        /// <summary>Сумма оплаты</summary>
        [DisplayName("Сумма оплаты")]
        public double Sum { get; set; }

        /// <summary>
        /// This leaves PaymentType null and Sum at 0, so GetErrors reports both until they are set.
        /// </summary>
        public KkmPayment() { }
        
        public KkmPayment(PaymentType iPaymentType, double iPaymentSum) {
            PaymentType = iPaymentType;
            Sum = iPaymentSum;
        }

        public List<string> GetErrors() {
            var res = new List<string>();
            if (!PaymentType.HasValue)
                res.Add("Не указан тип вносимой оплаты");
            
            // Zero and negative sums give different messages, so at most one of these two checks
            // adds an error. For example, a null type with Sum=0 yields two messages, while Sum=-5
            // adds only the negative-sum message.
            if (Sum == 0)
                res.Add("Не указана сумма вносимой оплаты");
            if (Sum < 0)
                res.Add("Указана отрицательная сумма оплаты");

            return res;
        }

        public override string ToString() {
            // N2 uses the current culture, for example 1234.5 shows as 1,234.50 under en-US.
            return $"Оплата '{PaymentType.DescriptionAttr()}', сумма={Sum:N2}";
        }
    }
}
