/*
 * Decides whether an update is needed by comparing the server's update manifest with the local
 * copy, and logs the resulting CheckResult. Fetch and parse failures are caught and parked in a
 * shared field, so each helper returns null and CheckInternal turns that into a status carrying
 * the exception. A failed remote fetch is held back so that problems with the local copy, or a
 * discontinuation notice in it, are reported first.
 */
using System;
using System.IO;
using System.Text;
using JalviRa.Helpers;

namespace Dorvanex.ApplicationUpdater.Internal
{
	internal sealed class UpdateChecker
	{
		private readonly IUpdatesDownloader _impl;
		private readonly UpdateConfig _config;
		/// <summary>
		/// This holds the exception from the latest failed fetch or parse, and each new failure
		/// overwrites it.
		/// </summary>
		private Exception _lastException;

		public UpdateChecker(IUpdatesDownloader impl, UpdateConfig config)
		{
			_impl = impl;
			_config = config;
		}

		public CheckResult Check()
		{
			Logger.Write("Проверка наличия обновлений");
			if (_config.FixupMode)
			{
				Logger.Write("Работа в режиме восстановления локальной копии");
			}
			var result = CheckInternal();
			Logger.Write(string.Format("Результат проверки: {0}", result.Status));
			if (result.Exception != null)
			{
				Logger.Write(result.Exception.ToString());
			}
			return result;
		}

		private CheckResult CheckInternal()
		{
			var xmlBytes = GetRemoteXmlBytes();
			// The exception is captured now, before later parse attempts can overwrite
			// _lastException.
			CheckResult possiblyFailedCheck = xmlBytes == null ? new CheckResult(CheckStatus.MissingServerXml, _lastException) : null;

			var localXmlPath = _config.Directories.GetLocalPath(_config.UpdateXmlFile.FileName);
			Logger.Write("Используются локальные данные из " + localXmlPath);
			var created = false;
			// With AllowFreshCopy, a missing local manifest is seeded from the server bytes, which
			// needs a successful fetch. Without AllowFreshCopy, the check stops with
			// MissingLocalXml.
			if (!File.Exists(localXmlPath))
			{
				if (_config.AllowFreshCopy)
				{
					if (possiblyFailedCheck != null)
						return possiblyFailedCheck;
					Logger.Write("Создаётся новый локальный файл с данными " + localXmlPath);
					File.WriteAllBytes(localXmlPath, xmlBytes);
					created = true;
				}
				else
				{
					return new CheckResult(CheckStatus.MissingLocalXml);
				}
			}
			var localXml = GetLocalXml(localXmlPath);
			if (localXml == null)
			{
				return new CheckResult(CheckStatus.WrongLocalXml, _lastException);
			}
			if (localXml.Discontinuation != null)
			{
				return new CheckResult(localXml.Discontinuation);
			}
			if (possiblyFailedCheck != null)
			{
				return possiblyFailedCheck;
			}
			var remoteXml = GetRemoteXml(xmlBytes);
			if (remoteXml == null)
			{
				return new CheckResult(CheckStatus.WrongServerXml, _lastException);
			}

			Logger.Write(string.Format("Дата изменения в локальном файле: {0}", localXml.TimeStamp));
			Logger.Write(string.Format("Дата изменения в удалённом файле: {0}", remoteXml.TimeStamp));
			// Equal timestamps fall through to the diff, so a server manifest with the same date
			// can still report changes.
			if (remoteXml.TimeStamp < localXml.TimeStamp)
			{
				return new CheckResult(CheckStatus.OutdatedServerXml);
			}

			// After seeding, the local and remote manifests hold the same bytes, so that case,
			// like fixup mode, uses ForFixup, which also receives the directories.
			var diffResult = _config.FixupMode || created
				? DiffResult.ForFixup(localXml, remoteXml, _config.Directories)
				: DiffResult.ForUpdating(localXml, remoteXml);
			DumpDiffResult(diffResult);
			// A remote discontinuation notice still yields a full result even when no file
			// differs.
			if (!diffResult.HasAnyChanges && remoteXml.Discontinuation == null)
			{
				return new CheckResult(CheckStatus.ActualVersion);
			}

			return new CheckResult(localXml, remoteXml, diffResult);
		}

		private byte[] GetRemoteXmlBytes()
		{
			try
			{
				return _impl.GetRemoteXmlBytes(_config);
			}
			catch (Exception exception)
			{
				_lastException = exception;
				return null;
			}
		}

		private UpdateXml GetLocalXml(string path)
		{
			try
			{
				return UpdateXml.ReadFromFile(path);
			}
			catch (Exception exception)
			{
				_lastException = exception;
				return null;
			}
		}

		private UpdateXml GetRemoteXml(byte[] bytes)
		{
			try
			{
				using (var stream = new MemoryStream(bytes))
				{
					return UpdateXml.ReadFromStream(stream);
				}
			}
			catch (Exception exception)
			{
				_lastException = exception;
				return null;
			}
		}

		private static void DumpDiffResult(DiffResult diffResult)
		{
			var text = new StringBuilder();
			text.AppendLine("Результат сравнения файлов:");
			text.AppendLine();
			text.AppendLine("Новые файлы:");
			foreach (var file in diffResult.NewFiles)
			{
				text.AppendFormat("{0}, {1}, {2}", file.FileName, file.Size.PrettyPrintSize(), file.Md5);
				text.AppendLine();
			}
			text.AppendLine("Удалённые файлы:");
			foreach (var file in diffResult.DeletedFiles)
			{
				text.AppendFormat("{0}, {1}, {2}", file.FileName, file.Size.PrettyPrintSize(), file.Md5);
				text.AppendLine();
			}
			text.AppendLine("Изменённые файлы:");
			foreach (var file in diffResult.ChangedFiles)
			{
				text.AppendFormat(
					"{0}: {1}, {2} -> {3}, {4}",
					file.OldFile.FileName,
					file.OldFile.Size.PrettyPrintSize(),
					file.OldFile.Md5,
					file.NewFile.Size.PrettyPrintSize(),
					file.NewFile.Md5
					);
				text.AppendLine();
			}
			Logger.Write(text.ToString());
		}
	}
}
