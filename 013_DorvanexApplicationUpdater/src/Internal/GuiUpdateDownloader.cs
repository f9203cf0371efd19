/*
 * Downloads an update's changed files one at a time while a modal progress window is open.
 * Download fills a queue and shows the form, and the form's Load event starts the first download.
 * Each completion handler records a result and starts the next file, so the chain runs on the
 * form's thread. _result stays null while every file succeeds. The first non-null result stops the
 * chain and closes the form, and Download then returns it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvanex.ApplicationUpdater.UI;
using JalviRa.Helpers;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Класс GUI-загрузчика файлов обновления: файлы скачиваются по одному асинхронно, пока открыто
	/// окно хода обновления.
	/// </summary>
	internal sealed class GuiUpdateDownloader : UpdateDownloaderBase
	{
		private AppUpdateProgressForm _form;
		private Queue<FileRecord> _files;
		private FileRecord _file;
		private UpdateResult _result;

		public GuiUpdateDownloader(IUpdatesDownloader impl, UpdateConfig config, CheckResult checkResult) : base(impl, config, checkResult)
		{
			// These handlers stay attached to Impl until Dispose removes them.
			Impl.DownloadProgressChanged += HandleDownloadProgressChanged;
			Impl.DownloadFileCompleted += HandleDownloadFileCompleted;
		}

		/// <summary>
		/// Скачивает файлы, которые отличаются по контрольной сумме; скачивание останавливается на
		/// первой ошибке.
		/// </summary>
		/// <returns>Объект, описывающий результат выполнения операции или null, если операция выполнена успешно.</returns>
		public override UpdateResult Download()
		{
			_files = new Queue<FileRecord>(CheckResult.DiffResult.FilesToDownload);
			using (_form = new AppUpdateProgressForm(Config))
			{
				// Starting from Load means the form exists before any progress callback calls
				// BeginInvoke on it.
				_form.Load += (s, e) => DownloadNextFile();
				_form.ShowDialog();
			}
			return _result;
		}

		private void DownloadNextFile()
		{
			// Either stop condition closes the form, which ends ShowDialog in Download.
			if (_result != null || _files.Count == 0)
			{
				_form.Close();
				return;
			}
			_file = _files.Dequeue();
			Logger.Write(_file.FileName);
			ShowProgress(0);
			Impl.BeginAsyncDownload(Config.GetRemotePath(_file.FileName), EnsureDownloadPath(_file), _file);
		}

		private void ShowProgress(long bytesReceived)
		{
			_form.UpdateProgressText(string.Format("Этап: Скачивание файлов{0}Объект: {1} ({2} из {3})",
				Environment.NewLine, _file.FileName, bytesReceived.PrettyPrintSize(), _file.Size.PrettyPrintSize()));
		}

		private void HandleDownloadProgressChanged(long bytesReceived, long bytesTotal)
		{
			// Progress goes through BeginInvoke so that the form's controls are updated on the
			// form's thread.
			_form.BeginInvoke(new MethodInvoker(() => ShowProgress(bytesReceived)));
		}

		private void HandleDownloadFileCompleted(bool cancelled, Exception error, object userState)
		{
			_form.BeginInvoke(new MethodInvoker(() =>
			{
				// The file comes from userState, the record passed to BeginAsyncDownload. A
				// non-null result from any branch stops the chain at the next DownloadNextFile.
				if (cancelled)
					_result = new UpdateResult(UpdateStatus.Cancelled, error);
				else if (error != null)
					_result = new UpdateResult(UpdateStatus.DownloadError, error);
				else
					_result = VerifyChecksum((FileRecord) userState);
				DownloadNextFile();
			}));
		}

		public override void Dispose()
		{
			Impl.DownloadProgressChanged -= HandleDownloadProgressChanged;
			Impl.DownloadFileCompleted -= HandleDownloadFileCompleted;
		}
	}
}
