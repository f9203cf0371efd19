namespace Core.Legacy.Components.Api.LogNode.ErrorReference
{
    /// <summary>
    /// Базовая ссылка на итоговый объект ошибки
    /// </summary>
    public abstract class BaseReference
    {
        /// <summary>
        /// Detail text for the log entry. Each subclass decides where the text comes from.
        /// </summary>
        public abstract string GetData();

        public override string ToString()
        {
            return "Ссылка на ошибку";
        }

        /// <summary>
        /// A single space by default. Subclasses may override it.
        /// </summary>
        public virtual string MessagePart
        {
            get { return " "; }
        }
    }
}
