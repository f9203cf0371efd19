/*
 * Holds the outcome of performing an update. A failure carries its status and an exception whose
 * message combines a fixed prefix, the status text and the original error as its inner exception.
 * The parameterless constructor means success, with no exception.
 */
using System;

namespace Dorvanex.ApplicationUpdater
{
    public sealed class UpdateResult
    {
        public readonly UpdateStatus Status;
        public readonly Exception Exception;

        internal UpdateResult(UpdateStatus status, Exception exception)
        {
            Status = status;
            // Description reads Status, so Status must be assigned first.
            Exception = new Exception("Ошибка при выполнении обновления: " + Description + ".", exception);
        }

        internal UpdateResult()
        {
            // Success leaves Exception null.
            Status = UpdateStatus.Done;
        }

        public string Description
        {
            get
            {
                // An unknown status throws here, and that includes a read made inside the failure
                // constructor.
                switch(Status)
                {
                    case UpdateStatus.Cancelled:
                        return "Обновление прервано пользователем";
                    case UpdateStatus.DownloadError:
                        return "Ошибка при скачивании файлов обновления";
                    case UpdateStatus.WrongChecksum:
                        return "Целостность скачанных файлов нарушена";
                    case UpdateStatus.MultipleCopiesFound:
                        return "Обнаружено несколько запущенных копий обновляемого приложения";
                    case UpdateStatus.BackupError:
                        return "Ошибка при резервном копировании существующих файлов";
                    case UpdateStatus.ReplaceError:
                        return "Ошибка при замене существующих файлов";
                    case UpdateStatus.RestoreError:
                        return "Ошибка при восстановлении файлов из резервной копии";
                    case UpdateStatus.Done:
                        return "Обновление выполнено";
                    default:
                        throw new Exception(string.Format("Неизвестный код результата: {0}.", Status));
                }
            }
        }
    }
}
