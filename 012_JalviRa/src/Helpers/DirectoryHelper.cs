using System;
using System.IO;

namespace JalviRa.Helpers
{
  public static class DirectoryHelper
  {
    /// <summary>
    /// Target paths are built by replacing the source's full path inside each path string. Folders
    /// are created before files so every File.Copy target directory exists. With overwrite false,
    /// an existing target file throws.
    /// </summary>
    public static DirectoryInfo CopyTo(this DirectoryInfo sourceDir, string destinationPath, bool overwrite = false)
    {
      var dir = sourceDir.FullName;

      var lDirectoryInfo = new DirectoryInfo(destinationPath);
      lDirectoryInfo.Create();

      foreach (var folder in Directory.EnumerateDirectories(dir, "*", SearchOption.AllDirectories))
        Directory.CreateDirectory(folder.Replace(dir, destinationPath));

      foreach (var file in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories))
        File.Copy(file, file.Replace(dir, destinationPath), overwrite);

      return lDirectoryInfo;
    }

  }
}
