using System;
using System.IO;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Базовый класс загрузчика файлов обновления: файлы скачиваются в каталог .update_files и
	/// проверяются по контрольной сумме из списка файлов на сервере.
	/// </summary>
	internal abstract class UpdateDownloaderBase : IDisposable
	{
		protected readonly IUpdatesDownloader Impl;
		protected readonly UpdateConfig Config;
		protected readonly CheckResult CheckResult;

		protected UpdateDownloaderBase(IUpdatesDownloader impl, UpdateConfig config, CheckResult checkResult)
		{
			Impl = impl;
			Config = config;
			CheckResult = checkResult;
		}

		/// <summary>
		/// Скачивает файлы обновления.
		/// </summary>
		/// <returns>Объект, описывающий результат выполнения операции или null, если операция выполнена успешно.</returns>
		public abstract UpdateResult Download();

		/// <summary>
		/// Возвращает путь для скачивания файла, создав его каталог.
		/// </summary>
		protected string EnsureDownloadPath(FileRecord file)
		{
			var path = Config.Directories.GetDownloadPath(file.FileName);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			return path;
		}

		/// <summary>
		/// Сверяет контрольную сумму скачанного файла с указанной в списке файлов.
		/// </summary>
		/// <returns>null, если суммы совпадают, иначе результат WrongChecksum.</returns>
		protected UpdateResult VerifyChecksum(FileRecord file)
		{
			var md5 = FileHelpers.HashFile(Config.Directories.GetDownloadPath(file.FileName));
			if (md5 == file.Md5)
			{
				return null;
			}
			return new UpdateResult(UpdateStatus.WrongChecksum,
				new Exception(string.Format("Контрольная сумма файла {0}: {1}, ожидалась {2}.", file.FileName, md5, file.Md5)));
		}

		public virtual void Dispose()
		{
		}
	}
}
