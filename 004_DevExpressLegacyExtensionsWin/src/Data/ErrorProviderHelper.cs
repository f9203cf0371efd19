using DevExpress.XtraEditors.DXErrorProvider;
using Garvanix.Extensions;
using JalviRa.EmptyCheck;

namespace DevExpress.Legacy.Extensions.Win.Data
{
    /// <summary>
    /// Методы расширения для <see cref="ErrorInfo"/>
    /// </summary>
    public static class ErrorProviderHelper
    {
        /// <summary>
        /// Проверяет значение поля на NULL и устанавливает Error, если это необходимо
        /// </summary>
        /// <param name="info">Информация об отображении ошибки</param>
        /// <param name="iValue">Значение поля</param>
        /// <param name="iFieldDescription">Описание поля</param>
        /// <param name="iTargetPropertyName">Целевое свойство</param>
        /// <param name="propertyName">Имя свойства, в котором отображается ошибка</param>
        public static void ValidateFieldAsNonEmpty(this ErrorInfo info, object iValue, string iFieldDescription, string iTargetPropertyName, string propertyName)
        {
            // Acts only when the validated property is the target one, so the same info can be
            // passed through one call per required field and only the matching call changes it.
            if (propertyName == iTargetPropertyName)
            {
                // An enum value whose name ends with "Default" counts as not chosen and is flagged
                // as empty.
                if (iValue is System.Enum && iValue.ToString().EndsWith("Default"))
                    info.ErrorText = "Не указано значение обязательного поля \"{0}\"".Fmt(iFieldDescription);

                // Both checks write the same text, so their order does not matter.
                if (iValue.IsEmpty())
                    info.ErrorText = "Не указано значение обязательного поля \"{0}\"".Fmt(iFieldDescription);

                // The error type is set to Warning whenever the property matches, with or without
                // error text.
                info.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            }
        }
    }
}
