namespace Open.Kkm.Base {
    /// <summary>Базовый класс налога (ндс)</summary>
    public abstract class KkmNalog {
        /// <summary>Сумма по полному (входному) значению по умолчанию без НДС и НДС 0% (базовый метод)</summary>
        public abstract double GetValue(bool iGetFullSumValueNoNdsNds0);
        /// <summary>Флаг, указывающий на то, что начальное значение устанавливается вручную (например, для итога)</summary>
        public bool UseInputValue { get; set; }
        /// <summary>Пользовательское входное (для итога) значение налога</summary>
        protected double InputValue { get; private set; }
        /// <summary>Флаг, указывающий на то, что начально значение установленo вручную/предопределено</summary>
        public bool HasCustomValue => UseInputValue;

        #region *** Методы ***
        /// <summary>
        /// Empty means the full-sum value, including no-VAT and 0% VAT amounts, is exactly zero; a
        /// tiny nonzero double counts as not empty.
        /// </summary>
        public bool IsEmpty() => GetValue(true) == 0;

        /// <summary>
        /// Once set, UseInputValue stays true until cleared from outside, so later calls to
        /// GetValue may use this fixed value.
        /// </summary>
        public void SetCustomValue(double iInputValue) {
            InputValue = iInputValue;
            UseInputValue = true;
        }

        /// <summary>
        /// Prints the full-sum value with two decimals under the current culture.
        /// </summary>
        public override string ToString() => GetValue(true).ToString("N2");
        #endregion
    }
}
