/*
 * Holds the outcome of an update check. Each constructor sets Status and, for failing statuses, an
 * Exception whose message is built from Description. Only an UpdateExists result carries the local
 * and remote lists and their diff. A Discontinued result carries the Discontinuation it was built
 * from.
 */
using System;
using System.Text;

namespace Dorvanex.ApplicationUpdater
{
    public sealed class CheckResult
    {
        public readonly CheckStatus Status;
        public readonly Exception Exception;
        public readonly UpdateXml LocalXml;
        public readonly UpdateXml RemoteXml;
        public readonly DiffResult DiffResult;
        public readonly Discontinuation Discontinuation;

        internal CheckResult(CheckStatus status, Exception exception)
        {
            Status = status;
            // Status must be assigned before this line, because Description switches on it. The
            // message then reads as the fixed prefix followed by that status text, with the given
            // exception kept as the inner one.
            Exception = new Exception("Ошибка при проверке обновления: " + Description + ".", exception);
        }

        internal CheckResult(CheckStatus status)
        {
            Status = status;
            // ActualVersion is not a failure, so only the other statuses get the exception.
            if( status != CheckStatus.ActualVersion )
                Exception = new Exception("Ошибка при проверке обновления: " + Description + ".");
        }

        /// <summary>
        /// An available update is not an error, so Exception stays null here.
        /// </summary>
        internal CheckResult(UpdateXml localXml, UpdateXml remoteXml, DiffResult diffResult)
        {
            Status = CheckStatus.UpdateExists;
            LocalXml = localXml;
            RemoteXml = remoteXml;
            DiffResult = diffResult;
        }

        /// <summary>
        /// Создаёт результат проверки, уведомляющий о прекращении
        /// автоматического обновления данной версии.
        /// </summary>
        /// <param name="discontinuation">Объект с информацией о причинах прекращения.</param>
        public CheckResult(Discontinuation discontinuation)
        {
            Status = CheckStatus.Discontinued;
            // The discontinuation must not be null, because the message builder reads its fields.
            Exception = new Exception(BuildDiscontinuationExceptionMessage(discontinuation));
            Discontinuation = discontinuation;
        }

        private static string BuildDiscontinuationExceptionMessage(Discontinuation discontinuation)
        {
            var sb = new StringBuilder();

            sb.Append("Автоматическое обновление данной версии прекращено.");
            // The two AppendLine calls leave a blank line between the parts. With no message and
            // no URI, the text is just the first sentence.
            if( !string.IsNullOrEmpty(discontinuation.Message) ) {
                sb.AppendLine();
                sb.AppendLine();
                sb.Append(discontinuation.Message);
            }
            if( discontinuation.NewSetupUri != null ) {
                sb.AppendLine();
                sb.AppendLine();
                // The URI is inserted through its string form.
                sb.AppendFormat("Новая версия может быть скачена по следующей ссылке: {0}",
                                discontinuation.NewSetupUri);
            }

            return sb.ToString();
        }

        public string Description
        {
            get
            {
                // A status with no case here falls to default, so reading Description throws.
                switch(Status)
                {
                    case CheckStatus.MissingServerXml:
                        return "Не удалось найти файл конфигурации на сервере";
                    case CheckStatus.WrongServerXml:
                        return "Некорректный файл конфигурации на сервере";
                    case CheckStatus.MissingLocalXml:
                        return "Локальный файл конфигурации отсутствует";
                    case CheckStatus.WrongLocalXml:
                        return "Некорректный локальный файл конфигурации";
                    case CheckStatus.OutdatedServerXml:
                        return "Файл конфигурации на сервере старее локального";
                    case CheckStatus.ActualVersion:
                        return "Обновления не требуется";
                    case CheckStatus.UpdateExists:
                        return "Доступно обновление";
                    case CheckStatus.Discontinued:
                        return "Автоматическое обновление данной версии прекращено";
                    default:
                        throw new Exception(string.Format("Неизвестный код результата: {0}.", Status));
                }
            }
        }
    }
}
