/*
 * Maps relative file names onto three trees under one root: the installed files, a .update_files
 * folder for downloads and a .update_backup folder for backups. Every mapping is checked to stay
 * inside its tree. Cleanup removes both work folders and clears read-only flags so their files can
 * be deleted.
 */
using System.IO;

namespace Dorvanex.ApplicationUpdater.Internal
{
	internal sealed class Directories
	{
		public readonly string RootPath;
		private readonly string _localPath;
		private readonly string _downloadPath;
		private readonly string _backupPath;

		public Directories(string rootPath)
		{
			// A null or empty root means the current working directory.
			if (string.IsNullOrEmpty(rootPath))
			{
				rootPath = ".";
			}
			RootPath = rootPath;
			_localPath = Path.GetFullPath(RootPath);
			_downloadPath = Path.GetFullPath(Path.Combine(RootPath, ".update_files"));
			_backupPath = Path.GetFullPath(Path.Combine(RootPath, ".update_backup"));
		}

		public string GetLocalPath(string relativePath)
		{
			return CombineWithin(_localPath, relativePath);
		}

		public string GetDownloadPath(string relativePath)
		{
			return CombineWithin(_downloadPath, relativePath);
		}

		public string GetBackupPath(string relativePath)
		{
			return CombineWithin(_backupPath, relativePath);
		}

		private static string CombineWithin(string basePath, string relativePath)
		{
			// The method returns this combined path, not fullPath. fullPath is used only for the
			// containment test.
			var path = Path.Combine(basePath, relativePath);
			var fullPath = Path.GetFullPath(path);
			var baseDir = basePath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			var fullDir = fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			// The base itself or anything beneath it is accepted. Appending the separator keeps a
			// sibling such as C:\Root2 from passing as inside C:\Root, and a name like ..\x that
			// resolves above the base fails both tests and throws.
			if (!string.Equals(fullDir, baseDir, System.StringComparison.OrdinalIgnoreCase)
				&& !fullPath.StartsWith(baseDir + Path.DirectorySeparatorChar, System.StringComparison.OrdinalIgnoreCase))
			{
				throw new IOException("Путь выходит за пределы каталога: " + relativePath);
			}
			return path;
		}

		public void Cleanup()
		{
			DeleteDirectoryRecursive(_downloadPath);
			DeleteDirectoryRecursive(_backupPath);
		}

		private static void DeleteDirectoryRecursive(string path)
		{
			var directory = new DirectoryInfo(path);
			if (!directory.Exists)
				return;

			var isDirectory = HasAttribute(directory.Attributes, FileAttributes.Directory);
			var isReparsePoint = HasAttribute(directory.Attributes, FileAttributes.ReparsePoint);
			// A reparse point is not descended into. The final Directory.Delete is applied only to
			// the path itself.
			if (isDirectory && !isReparsePoint)
			{
				foreach (var file in Directory.GetFiles(path))
				{
					var attributes = File.GetAttributes(file);
					if (HasAttribute(attributes, FileAttributes.ReadOnly))
					{
						attributes = RemoveAttribute(attributes, FileAttributes.ReadOnly);
						File.SetAttributes(file, attributes);
					}
					File.Delete(file);
				}
				foreach (var subDirectory in Directory.GetDirectories(path))
				{
					DeleteDirectoryRecursive(subDirectory);
				}
			}

			// For a real directory, its files and subdirectories were removed above, so this
			// non-recursive Delete finds it empty.
			Directory.Delete(path);
		}

		private static bool HasAttribute(FileAttributes attributes, FileAttributes attribute)
		{
			return (attributes & attribute) == attribute;
		}

		private static FileAttributes RemoveAttribute(FileAttributes attributes, FileAttributes attribute)
		{
			return attributes & ~attribute;
		}
	}
}
