using System;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Класс консольного исполнителя процедуры обновления.
	/// </summary>
	internal sealed class ConsoleUpdatePerformer : UpdatePerformerBase
	{
		/// <summary>
		/// Создает экземпляр класса.
		/// </summary>
		/// <param name="impl">Реализация загрузчика файлов обновления.</param>
		/// <param name="config">Параметры обновления.</param>
		/// <param name="checkResult">Результат проверки наличия обновления.</param>
		public ConsoleUpdatePerformer(IUpdatesDownloader impl, UpdateConfig config, CheckResult checkResult) : base(impl, config, checkResult)
		{
		}

		/// <summary>
		/// Возвращает значение, показывающее, остались ли запущенными дополнительные копии приложения.
		/// </summary>
		protected override UpdateResult EnsureNoMoreCopiesAreRunning()
		{
			// Unlike the GUI performer, this checks once and fails at once, without prompting.
			if (AreMultipleCopiesRunning())
			{
				return new UpdateResult(UpdateStatus.MultipleCopiesFound, null);
			}
			// Null lets the update go on.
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
			return new ConsoleUpdateDownloader(Impl, Config, CheckResult);
		}

		/// <summary>
		/// Обновляет файлы в текущей директории приложения.
		/// </summary>
		protected override UpdateResult UpdateFiles()
		{
			// Runs on the calling thread; no window or worker thread is involved.
			return UpdateFilesInternal();
		}

		/// <summary>
		/// Изменяет текст с описанием текущей операции.
		/// </summary>
		/// <param name="operation">Текст с описанием текущей операции.</param>
		protected override void UpdateProgressOperation(string operation)
		{
			// Printed as a heading, with the items of this stage listed below it as separate
			// lines.
			Console.WriteLine(operation + ":");
		}

		/// <summary>
		/// Изменяет текст, который отображает текущий обрабатываемый объект.
		/// </summary>
		/// <param name="item">Текущий обрабатываемый объект.</param>
		protected override void UpdateProgressItem(string item)
		{
			Console.WriteLine(item + "...");
		}
	}
}
