using System;
using System.IO;

namespace JalviRa.Helpers
{
  public static class DirectoryHelper
  {
    /// <summary>
    /// Target paths are built by joining each path's part below the source's full path to the
    /// destination. Folders are created before files so every File.Copy target directory exists.
    /// With overwrite false, an existing target file throws.
    /// </summary>
    public static DirectoryInfo CopyTo(this DirectoryInfo sourceDir, string destinationPath, bool overwrite = false)
    {
      var dir = sourceDir.FullName;

      var lDirectoryInfo = new DirectoryInfo(destinationPath);
      lDirectoryInfo.Create();

      foreach (var folder in Directory.EnumerateDirectories(dir, "*", SearchOption.AllDirectories))
        Directory.CreateDirectory(Path.Combine(destinationPath, folder.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)));

      foreach (var file in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories))
        File.Copy(file, Path.Combine(destinationPath, file.Substring(dir.Length).TrimStart(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)), overwrite);

      return lDirectoryInfo;
    }

  }
}
