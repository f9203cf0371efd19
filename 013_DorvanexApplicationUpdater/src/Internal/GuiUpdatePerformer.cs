using System;
using System.Threading;
using System.Windows.Forms;
using Dorvanex.ApplicationUpdater.UI;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Класс GUI-исполнителя процедуры обновления.
	/// </summary>
	internal sealed class GuiUpdatePerformer : UpdatePerformerBase
	{
		private AppUpdateProgressForm _form;
		private string _operation;
		private UpdateResult _result;

		/// <summary>
		/// Создает экземпляр класса.
		/// </summary>
		/// <param name="impl">Реализация загрузчика файлов обновления.</param>
		/// <param name="config">Параметры обновления.</param>
		/// <param name="checkResult">Результат проверки наличия обновления.</param>
		public GuiUpdatePerformer(IUpdatesDownloader impl, UpdateConfig config, CheckResult checkResult) : base(impl, config, checkResult)
		{
		}

		/// <summary>
		/// Возвращает значение, показывающее, остались ли запущенными дополнительные копии приложения.
		/// </summary>
		protected override UpdateResult EnsureNoMoreCopiesAreRunning()
		{
			// Repeats the check after each OK, so the user can close the other copies and try
			// again. Cancel or closing the box stops the update.
			while (AreMultipleCopiesRunning())
			{
				var msg =
					string.Format(
					              "Было обнаружено несколько запущенных копий приложения.{0}" + "Для успешного завершения обновления требуется закрыть все{0}" +
					              "остальные копии, кроме текущей и повторить попытку.", Environment.NewLine);
				var mbRes = MessageBox.Show(msg, "Обновление приложения", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
				if (mbRes != DialogResult.OK)
				{
					return new UpdateResult(UpdateStatus.MultipleCopiesFound, null);
				}
			}
			// Null means no other copies remain and the update may go on.
			return null;
		}

		/// <summary>
		/// Создает экземпляр класса загрузчика файлов обновления.
		/// </summary>
		/// <remarks>
		/// Этот метод нужно переопределить в классе-наследнике, чтобы использовать в нем соответствующую реализацию загрузчика файлов
		/// обновления.
		/// </remarks>
		protected override UpdateDownloaderBase CreateDownloader()
		{
			return new GuiUpdateDownloader(Impl, Config, CheckResult);
		}

		/// <summary>
		/// Обновляет файлы в текущей директории приложения.
		/// </summary>
		protected override UpdateResult UpdateFiles()
		{
			// ShowDialog blocks until the worker thread closes the form, so _result is already set
			// when it is returned.
			using (_form = new AppUpdateProgressForm(Config))
			{
				_form.Load += HandleFormLoad;
				_form.ShowDialog();
				return _result;
			}
		}

		private void HandleFormLoad(object sender, EventArgs e)
		{
			// Started from Load so the form is shown before any Invoke call. As a foreground
			// thread it keeps the process alive until the file update finishes.
			var t = new Thread(DoUpdateFiles) { IsBackground = false };
			t.Start();
		}

		private void DoUpdateFiles()
		{
			_result = UpdateFilesInternal();
			// Close must run on the UI thread. Closing the form also ends ShowDialog in
			// UpdateFiles.
			_form.Invoke(new MethodInvoker(_form.Close));
		}

		/// <summary>
		/// Изменяет текст с описанием текущей операции.
		/// </summary>
		/// <param name="operation">Текст с описанием текущей операции.</param>
		protected override void UpdateProgressOperation(string operation)
		{
			// Only stored here. It is shown together with the next item, since the window shows
			// both lines at once.
			_operation = operation;
		}

		/// <summary>
		/// Изменяет текст, который отображает текущий обрабатываемый объект.
		/// </summary>
		/// <param name="item">Текущий обрабатываемый объект.</param>
		protected override void UpdateProgressItem(string item)
		{
			var txt = "Этап: " + _operation + Environment.NewLine + "Объект: " + item;
			// Called from the worker thread, so the text is passed to the UI thread.
			_form.Invoke(new MethodInvoker(() => _form.UpdateProgressText(txt)));
		}
	}
}
