using System;

namespace Open.Kkm.Base
{
    /// <summary>
    /// Значение, вычисляемое через метод
    /// </summary>
    public class CalculatedValue<T>
    {
        /// <summary>
        /// Входное значение
        /// </summary>
        private T InputValue { get; set; }

        /// <summary>
        /// Метод для вычисления
        /// </summary>
        private Func<T> CalcMethod { get; set; }

        /// <summary>
        /// Использовать входное значение
        /// </summary>
        private bool UseInputValue { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public CalculatedValue()
        {
        }

        /// <summary>
        /// Конструктор
        /// </summary>
        public CalculatedValue(Func<T> iCalcMethod)
        {
            // The method is stored, not run. It is invoked on every GetValue until SetValue is
            // called, so no result is cached.
            CalcMethod = iCalcMethod;
        }

        /// <summary>
        /// Задать значение
        /// </summary>
        public void SetValue(T iInputValue)
        {
            // Once set, the input value wins for good. No member switches back to CalcMethod.
            InputValue = iInputValue;
            UseInputValue = true;
        }

        /// <summary>
        /// Получить значение
        /// </summary>
        public T GetValue()
        {
            // If the parameterless constructor was used and SetValue was never called, CalcMethod
            // is null and Invoke throws.
            return UseInputValue ? InputValue : CalcMethod.Invoke();
        }

        /// <summary>
        /// Вывод в строковом виде
        /// </summary>
        public override string ToString()
        {
            // Triggers a calculation or reads the set value. It throws when that value is null.
            return GetValue().ToString();
        }
    }
}
