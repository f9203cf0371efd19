using System;

namespace JalviRa.EmptyCheck
{
    /// <summary>
    /// Атрибут для определения пустого значения объекта
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EmptyValueAttribute : Attribute
    {
        #region Свойства

        /// <summary>
        /// Пустое значение свойства
        /// </summary>
        public object Value { get; private set; }

        #endregion Свойства

        #region Конструктор

        /// <summary>
        /// Конструктор атрибута пустого значения
        /// </summary>
        /// <param name="value">пустое значение</param>
        public EmptyValueAttribute(object value)
        {
            // Set only here; as an attribute argument it must be a constant, a typeof expression
            // or a one-dimensional array.
            Value = value;
        }

        #endregion Конструктор
    }
}
