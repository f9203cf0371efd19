/*
 * Publishes update files into a local directory, mapping each name to a path under the target
 * directory; reads return null for missing files and deletes ignore them.
 */
using System.IO;

namespace Dorvanex.ApplicationUpdater.Publishing
{
  /// <summary>
  /// Removable updates publisher, which is based on dir in file system.
  /// </summary> 
  public sealed class DirUpdatesPublisher : IUpdatesPublisher
  {
    private readonly string _targetDir;

    public DirUpdatesPublisher(string targetDir)
    {
      _targetDir = targetDir;
    }

    public void EnsureRemoteStore()
    {
      Directory.CreateDirectory(_targetDir);
    }

    public Stream GetRemoteFile(string name)
    {
      var filePath = GetFilePath(name);

      if (!File.Exists(filePath))
      {
        return null;
      }
      return File.OpenRead(filePath);
    }

    public string GetFilePath(string name)
    {
      return Path.Combine(_targetDir, name);
    }

    public void PutRemoteFile(string name, Stream fileStream)
    {
      var filePath = GetFilePath(name);
      var directoryPath = Path.GetDirectoryName(filePath);

      // Names may include subdirectories, so the parent directory is created before writing.
      Directory.CreateDirectory(directoryPath);

      // File.OpenWrite does not truncate an existing file, so deleting it first keeps a shorter
      // new file from ending with leftover bytes.
      if (File.Exists(filePath))
      {
        File.Delete(filePath);
      }

      using (var targetStream = File.OpenWrite(filePath))
      {
        // Copies from the source stream's current position in 32 KB chunks until Read returns 0;
        // the source stream is left open for the caller.
        var buffer = new byte[32768];
        while (true)
        {
          var readBytes = fileStream.Read(buffer, 0, buffer.Length);
          if (readBytes <= 0)
          {
            break;
          }
          else
          {
            targetStream.Write(buffer, 0, readBytes);
          }
        }
      }
    }

    public void DeleteRemoteFile(string name)
    {
      var filePath = GetFilePath(name);
      if (File.Exists(filePath))
      {
        File.Delete(filePath);
      }
    }
  }
}
