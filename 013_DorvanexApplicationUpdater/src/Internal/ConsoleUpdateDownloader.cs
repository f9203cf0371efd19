using System;
using System.Linq;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Класс консольного загрузчика файлов обновления.
	/// </summary>
	internal sealed class ConsoleUpdateDownloader : UpdateDownloaderBase
	{
		/// <summary>
		/// Создает экземпляр класса.
		/// </summary>
		/// <param name="impl">Реализация загрузчика файлов обновления.</param>
		/// <param name="config">Параметры обновления.</param>
		/// <param name="checkResult">Результат проверки наличия обновления.</param>
		public ConsoleUpdateDownloader(IUpdatesDownloader impl, UpdateConfig config, CheckResult checkResult) : base(impl, config, checkResult)
		{
		}

		/// <summary>
		/// Загружает из каталога обновлений в локальный каталог обновлений файлы, которые отличаются по контрольной сумме.
		/// При закачивании каждого файла его контрольная сумма снова рассчитывается. В случае ошибки расчета контрольной суммы
		/// скачивание файла повторяется до трех раз.
		/// </summary>
		/// <returns>Объект, описывающий результат выполнения операции или null, если операция выполнена успешно.</returns>
		public override UpdateResult Download()
		{
			Console.WriteLine("Скачивание файлов:");
			// Select is lazy, so downloading stops at the first file whose retries all fail, and
			// later files are not tried. An empty list gives null, which means success.
			return CheckResult.DiffResult.FilesToDownload.Select(DownloadFile).FirstOrDefault(result => result != null);
		}

		private UpdateResult DownloadFile(FileRecord file)
		{
			Logger.Write(file.FileName);
			Console.WriteLine(file.FileName);
			// Counts attempts, three in all. After the first failure it prints "2 of 3", then "3
			// of 3".
			var times = 1;
			UpdateResult updateResult;
			for (;;)
			{
				updateResult = MakeDownloadFileAttempt(file);
				if (updateResult == null)
				{
					return null;
				}
				if (times >= 3)
				{
					break;
				}
				times++;
				Console.WriteLine(string.Format("Попытка {0} из {1}...", times, 3));
			}
			// Holds the result of the third failed attempt.
			return updateResult;
		}

		private UpdateResult MakeDownloadFileAttempt(FileRecord file)
		{
			var res = DownloadFileInternal(file);
			if (res != null)
			{
				return res;
			}
			// The checksum is verified only after a download that did not throw.
			return VerifyChecksum(file);
		}

		private UpdateResult DownloadFileInternal(FileRecord file)
		{
			try
			{
				Impl.DownloadFile(Config.GetRemotePath(file.FileName), EnsureDownloadPath(file));
				return null;
			}
			catch (Exception e)
			{
				// The exception becomes a result, so the retry loop can try again instead of
				// aborting.
				return new UpdateResult(UpdateStatus.DownloadError, e);
			}
		}
	}
}
