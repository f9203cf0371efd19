/*
 * Publishes a local release to a remote store. It diffs the local update manifest against the
 * server's copy, uploads new and changed files, removes deleted ones and uploads a rebuilt
 * manifest last. Each upload is read back and hash-compared, each deletion is confirmed by
 * fetching the file again, and the actions themselves are retried up to five times.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Dorvanex.ApplicationUpdater.Internal;

namespace Dorvanex.ApplicationUpdater.Publishing
{
	public sealed class Publisher : IDisposable
	{
		private readonly IUpdatesPublisher _impl;
		private IPublisherOutput _output;
		private readonly Directories _directories;
		private readonly UpdateXmlFile _updateXmlFile;

		public Publisher(IUpdatesPublisher impl, string updateXmlPath)
		{
			_impl = impl;
			_output = new ConsolePublisherOutput();
			// The manifest's folder becomes the root for local files, and its name without
			// extension is passed to UpdateXmlFile.
			_directories = new Directories(Path.GetDirectoryName(updateXmlPath));
			_updateXmlFile = new UpdateXmlFile(Path.GetFileNameWithoutExtension(updateXmlPath));
		}

		public Publisher(Uri targetUri, string updateXmlPath)
			: this(GetImplByTarget(targetUri), updateXmlPath)
		{
		}

		private static IUpdatesPublisher GetImplByTarget(Uri targetUri)
		{
			switch (targetUri.Scheme)
			{
				case "aws":{
					var bucket = targetUri.Host;
					var prefix = "dorvanex";
					return new AwsUpdatesPublisher(bucket, prefix);
				}
				case "dir":{
					var baseDir = Path.GetFullPath(targetUri.AbsolutePath);
					return new DirUpdatesPublisher(baseDir);
				}
			}

			Console.WriteLine("Неизвестный тип схемы: " + targetUri.Scheme + ".");
			return null;
		}

		public void Dispose()
		{
			var disposableImpl = _impl as IDisposable;
			if (disposableImpl != null)
				disposableImpl.Dispose();
		}

		public void SetCustomOutput(IPublisherOutput output)
		{
			_output = output;
		}

		public void Publish()
		{
			_impl.EnsureRemoteStore();
			var diffResult = GetDiffResult();
			if (diffResult.HasAnyChanges)
			{
				// Files go up before the manifest, so the server's manifest is replaced only after
				// every listed file has been published and verified.
				PublishActualFiles(diffResult);
				PublishCurrentVersionFile(diffResult);
			}
		}

		private DiffResult GetDiffResult()
		{
			var remoteXml = GetRemoteXml();
			var localXml = GetLocalXml();
			// A server with no manifest reads as an empty UpdateXml. A local manifest older than
			// the server's copy stops publishing with an exception.
			if (localXml.TimeStamp < remoteXml.TimeStamp)
			{
				throw new Exception("Локальная версия старее обновляемой.");
			}
			return DiffResult.ForPublishing(remoteXml, localXml);
		}

		private UpdateXml GetRemoteXml()
		{
			using (var stream = _impl.GetRemoteFile(_updateXmlFile.FileName))
			{
				return stream != null ? UpdateXml.ReadFromStream(stream) : new UpdateXml();
			}
		}

		private UpdateXml GetLocalXml()
		{
			return UpdateXml.ReadFromFile(_directories.GetLocalPath(_updateXmlFile.FileName));
		}

		private void PublishActualFiles(DiffResult diffResult)
		{
			foreach (var file in diffResult.NewFiles)
			{
				PublishFile(file);
			}
			foreach (var file in diffResult.ChangedFiles)
			{
				// A changed file is deleted remotely and then uploaded again from its new record.
				DeleteFile(file.OldFile.FileName);
				PublishFile(file.NewFile);
			}
			foreach (var file in diffResult.DeletedFiles)
			{
				DeleteFile(file.FileName);
			}
		}

		private void PublishFile(FileRecord file)
		{
			using (var fileStream = File.OpenRead(_directories.GetLocalPath(file.FileName)))
			{
				PublishFile(file.FileName, fileStream);
			}
		}

		private void PublishFile(string fileName, Stream fileStream)
		{
			_output.OnNextPublisherStep("Публикация " + fileName);
			TryDoPublishingAction(() =>
			{
				// Rewinding inside the action makes each retry send the stream from the start,
				// even after a partial read.
				fileStream.Position = 0;
				_impl.PutRemoteFile(fileName, fileStream);
			});
			fileStream.Position = 0;

			_output.OnNextPublisherStep("Проверка " + fileName);
			using (var remoteFile = _impl.GetRemoteFile(fileName))
			{
				var remoteMd5 = remoteFile.HashStream();
				// The local stream was rewound after the upload, so both hashes cover the whole
				// contents.
				var localMd5 = fileStream.HashStream();
				if (remoteMd5 != localMd5)
				{
					throw new Exception("Контрольные суммы не совпадают: " + fileName + ".");
				}
			}
		}

		private void TryDoPublishingAction(Action action)
		{
			const int maxAttemptsCount = 5;
			var attempt = 1;
			while (true)
			{
				try
				{
					action();
					break;
				}
				catch
				{
					// For example, failures on attempts 1 to 4 each wait one second and report
					// attempts 2 to 5 of 5, and a fifth failure rethrows.
					if (attempt >= maxAttemptsCount)
						throw;
				}
				attempt++;
				Thread.Sleep(TimeSpan.FromSeconds(1));
				_output.OnNextPublisherStep(string.Format("Попытка {0} из {1}...", attempt, maxAttemptsCount));
			}
		}

		private void DeleteFile(string name)
		{
			_output.OnNextPublisherStep("Удаление " + name);
			TryDoPublishingAction(() => _impl.DeleteRemoteFile(name));
			_output.OnNextPublisherStep("Проверка " + name);
			using (var file = _impl.GetRemoteFile(name))
			{
				if (file != null)
				{
					throw new Exception("Не удалось удалить файл: " + name + ".");
				}
			}
		}

		private void PublishCurrentVersionFile(DiffResult diffResult)
		{
			var xml = UpdateXml.ReadFromFile(_directories.GetLocalPath(_updateXmlFile.FileName));
			// The published manifest lists new files, the new records of changed files and the
			// unchanged files, so deleted files drop out.
			xml.UpdateFiles = diffResult.NewFiles
				.Concat(diffResult.ChangedFiles.Select(v => v.NewFile))
				.Concat(diffResult.UnchangedFiles.Select(v => v.OldFile))
				.ToList();
			using (var outputStream = new MemoryStream())
			{
				xml.WriteToStream(outputStream);
				outputStream.Position = 0;
				PublishFile(_updateXmlFile.FileName, outputStream);
			}
			// The manifest under its old name is removed only after the new one is in place.
			DeleteFile(_updateXmlFile.ObsoleteXmlFileName);
		}
	}
}
