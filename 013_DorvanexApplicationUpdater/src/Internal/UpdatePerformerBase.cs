/*
 * Applies a checked update to the installed files. Subclasses decide how to detect other running
 * copies, build the downloader, start replacement and show progress, while this base moves files
 * between the install, download and backup folders of Config.Directories. Every existing local
 * file the update touches is first moved into the backup folder, so a failed step is undone by
 * moving those files back. BeforeReplaceFiles fires between backup and replacement.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Runs an update in this order: single-instance check, download, backup, replace, and on a
	/// backup or replace failure, restore. Each step returns null on success or a result that stops
	/// the run.
	/// </summary>
	internal abstract class UpdatePerformerBase
	{
		public event Action BeforeReplaceFiles;

		protected readonly IUpdatesDownloader Impl;
		protected readonly UpdateConfig Config;
		protected readonly CheckResult CheckResult;
		private readonly IEnumerable<FileRecord> _filesToBackup;

		protected UpdatePerformerBase(IUpdatesDownloader impl, UpdateConfig config, CheckResult checkResult)
		{
			Impl = impl;
			Config = config;
			CheckResult = checkResult;
			// New files are included because one may already exist locally, and moving it aside
			// lets RestoreFiles put it back. Deleted files leave the install folder through this
			// backup move rather than a delete call. ToArray fixes the list, so backup and restore
			// walk the same files.
			_filesToBackup = CheckResult.DiffResult.NewFiles
				.Concat(CheckResult.DiffResult.ChangedFiles.Select(v => v.OldFile))
				.Concat(CheckResult.DiffResult.DeletedFiles)
				.ToArray();
		}

		public UpdateResult Perform()
		{
			Logger.Write("Выполнение обновления");
			var result = PerformInternal();
			Logger.Write(string.Format("Результат обновления: {0}", result.Status));
			if (result.Exception != null)
			{
				Logger.Write(result.Exception.ToString());
			}
			return result;
		}

		private UpdateResult PerformInternal()
		{
			var updateResult = EnsureNoMoreCopiesAreRunning();
			if (updateResult != null)
				return updateResult;
			Logger.Write("Скачивание файлов");
			// The downloader is disposed before any file is moved, whether or not the download
			// succeeded.
			using (var downloader = CreateDownloader())
			{
				var downloadResult = downloader.Download();
				if (downloadResult != null)
					return downloadResult;
			}
			var replaceResult = UpdateFiles();
			// UpdateFiles returns null on success, and that null becomes a default UpdateResult.
			return replaceResult ?? new UpdateResult();
		}

		protected abstract UpdateResult EnsureNoMoreCopiesAreRunning();

		protected static bool AreMultipleCopiesRunning()
		{
			// Two processes count as copies when WMI reports the same ExecutablePath for both. The
			// current process is excluded by its ID.
			var cimResults = GetProcessesExecutables();
			var currentId = Process.GetCurrentProcess().Id;
			var currentExecutable = cimResults[currentId];
			return cimResults.Any(e => e.Value == currentExecutable && e.Key != currentId);
		}

		private static IDictionary<int, string> GetProcessesExecutables()
		{
			using (
				var searcher = new ManagementObjectSearcher("SELECT ProcessId, ExecutablePath, CommandLine FROM Win32_Process")
				)
			{
				using (var collection = searcher.Get())
				{
					// The join keeps only processes seen both by Process.GetProcesses and by the
					// WMI query, keyed by ID. The WMI ProcessId is boxed as a uint, so it is
					// unboxed before the int cast.
					return
						Process.GetProcesses().Join(collection.Cast<ManagementObject>(),
							e => e.Id,
							e => (int) (uint) e["ProcessId"],
							(p, w) => new {Process = p, WmiInfo = w})
							.ToDictionary(e => e.Process.Id, e => (string) e.WmiInfo["ExecutablePath"]);
				}
			}
		}

		protected abstract UpdateDownloaderBase CreateDownloader();
		protected abstract UpdateResult UpdateFiles();
		
		protected UpdateResult UpdateFilesInternal()
		{
			var backupResult = BackupFiles();
			// If restoring also fails, its RestoreError result is returned instead of the
			// BackupError.
			if (backupResult != null)
				return RestoreFiles() ?? backupResult;
			if (BeforeReplaceFiles != null)
				BeforeReplaceFiles();
			var replaceResult = ReplaceFiles();
			if (replaceResult != null)
			{
				return RestoreFiles() ?? replaceResult;
			}
			return null;
		}

		private UpdateResult BackupFiles()
		{
			try
			{
				Logger.Write("Создание резервной копии файлов");
				UpdateProgressOperation("Создание резервной копии файлов");
				foreach (var file in _filesToBackup)
				{
					UpdateProgressItem(file.FileName);
					var src = Config.Directories.GetLocalPath(file.FileName);
					if (File.Exists(src))
					{
						var dest = Config.Directories.GetBackupPath(file.FileName);
						Directory.CreateDirectory(Path.GetDirectoryName(dest));
						Logger.Write(file.FileName);
						File.Move(src, dest);
					}
				}
				return null;
			}
			catch (Exception exception)
			{
				return new UpdateResult(UpdateStatus.BackupError, exception);
			}
		}

		private UpdateResult ReplaceFiles()
		{
			try
			{
				ProcessDeletedFiles();
				ProcessNewAndChangedFiles();
				WriteUpdateXmlFiles();
				return null;
			}
			catch (Exception exception)
			{
				return new UpdateResult(UpdateStatus.ReplaceError, exception);
			}
		}

		private void ProcessDeletedFiles()
		{
			var directories = new HashSet<string>();
			Logger.Write("Удаление ненужных файлов");
			UpdateProgressOperation("Удаление ненужных файлов");
			foreach (var file in CheckResult.DiffResult.DeletedFiles)
			{
				UpdateProgressItem(file.FileName);
				// BackupFiles already moved this file into the backup folder, so here it is only
				// logged, and its parent folders are collected for the empty-folder sweep.
				if (File.Exists(Config.Directories.GetBackupPath(file.FileName)))
				{
					Logger.Write(file.FileName);
				}
				foreach (var directory in GetDirectoriesHierarchy(file.FileName))
				{
					directories.Add(directory);
				}
			}
			DeleteEmptyDirectories(directories);
		}

		/// <summary>
		/// For a\b\c.txt this yields a\b and then a, and it stops when GetDirectoryName returns an
		/// empty string.
		/// </summary>
		private static IEnumerable<string> GetDirectoriesHierarchy(string relativePath)
		{
			for (var dir = Path.GetDirectoryName(relativePath); !string.IsNullOrEmpty(dir); dir = Path.GetDirectoryName(dir))
			{
				yield return dir;
			}
		}

		private void DeleteEmptyDirectories(IEnumerable<string> directories)
		{
			Logger.Write("Очистка пустых директорий");
			UpdateProgressOperation("Очистка пустых директорий");
			foreach (var directory in directories)
			{
				UpdateProgressItem(directory);
				var path = Config.Directories.GetLocalPath(directory);
				if (Directory.Exists(path))
				{
					// Only files count, so a folder that holds just empty subfolders is deleted
					// together with them. A parent may be visited before its child, and the
					// recursive delete then removes the child as well.
					var members = Directory.GetFiles(path, "*", SearchOption.AllDirectories).ToArray();
					if (members.Length == 0)
					{
						Logger.Write(directory);
						Directory.Delete(path, true);
					}
				}
			}
		}

		private void ProcessNewAndChangedFiles()
		{
			var newAndChangedFiles = CheckResult.DiffResult.NewFiles
				.Concat(CheckResult.DiffResult.ChangedFiles.Select(e => e.NewFile));

			Logger.Write("Копирование новых файлов");
			UpdateProgressOperation("Копирование новых файлов");
			foreach (var file in newAndChangedFiles)
			{
				UpdateProgressItem(file.FileName);
				var dest = Config.Directories.GetLocalPath(file.FileName);
				Directory.CreateDirectory(Path.GetDirectoryName(dest));
				// File.Move does not overwrite, so any file already at the destination is deleted
				// first.
				if (File.Exists(dest))
				{
					Logger.Write("Существующий файл удалён: " + file.FileName);
					File.Delete(dest);
				}
				Logger.Write(file.FileName);
				// The download folder mirrors the install layout, so the same relative name
				// locates the downloaded copy.
				File.Move(Config.Directories.GetDownloadPath(file.FileName), dest);
			}
		}

		private void WriteUpdateXmlFiles()
		{
			// An empty relative name maps to the install root itself, and the root passes the
			// containment check.
			var dir = Config.Directories.GetLocalPath(string.Empty);
			Logger.Write("Сохранение информации об обновлении");
			// The remote manifest becomes the new local one, and any leftover file under the
			// obsolete manifest name is removed.
			CheckResult.RemoteXml.WriteToFile(dir, Config.UpdateXmlFile.FileName);
			var path = Path.Combine(dir, Config.UpdateXmlFile.ObsoleteXmlFileName);
			if (File.Exists(path))
			{
				File.Delete(path);
			}
		}

		private UpdateResult RestoreFiles()
		{
			try
			{
				Logger.Write("Восстановление файлов из резервной копии");
				UpdateProgressOperation("Восстановление файлов из резервной копии");
				foreach (var file in _filesToBackup)
				{
					UpdateProgressItem(file.FileName);
					var src = Config.Directories.GetBackupPath(file.FileName);
					if (File.Exists(src))
					{
						var dest = Config.Directories.GetLocalPath(file.FileName);
						Directory.CreateDirectory(Path.GetDirectoryName(dest));
						// A file already at the destination, such as a partly replaced one, is
						// deleted before the backup is moved over it.
						if (File.Exists(dest))
						{
							Logger.Write("Существующий файл удалён: " + file.FileName);
							File.Delete(dest);
						}
						Logger.Write(file.FileName);
						File.Move(src, dest);
					}
				}
				return null;
			}
			catch (Exception exception)
			{
				return new UpdateResult(UpdateStatus.RestoreError, exception);
			}
		}

		public static UpdatePerformerBase Create(IUpdatesDownloader impl, UpdateConfig config, CheckResult checkResult)
		{
			// Mono's UserInteractive is always false, also for a program with windows
			if (!SystemInformation.UserInteractive && Type.GetType("Mono.Runtime") == null)
			{
				// Only a non-interactive session outside Mono gets the console performer.
				// Everything else, including any Mono process, gets the GUI one.
				return new ConsoleUpdatePerformer(impl, config, checkResult);
			}
			return new GuiUpdatePerformer(impl, config, checkResult);
		}

		protected abstract void UpdateProgressOperation(string operation);
		protected abstract void UpdateProgressItem(string item);
	}
}
