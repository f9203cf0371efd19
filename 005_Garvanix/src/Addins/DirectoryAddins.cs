/*
 * Recursive directory helpers that call themselves for each subdirectory. A missing path is
 * skipped unless throwIfNotExists is set; in that case the filesystem calls raise the error.
 */
using System.IO;

namespace Garvanix.Addins
{
    public static class DirectoryAddins
    {
        public static void Copy(string source, string destination, bool overwrite, bool throwIfNotExists)
        {
            if (Directory.Exists(source) || throwIfNotExists)
            {
                var files = Directory.EnumerateFiles(source);
                var directories = Directory.EnumerateDirectories(source);

                Directory.CreateDirectory(destination);

                foreach (var file in files)
                {
                    // Keeps the file name under the destination, e.g. src/a.txt copied into dst
                    // gives dst/a.txt. With overwrite false, an existing target makes File.Copy
                    // throw.
                    File.Copy(file, PathAddins.ChangeDirectory(file, destination), overwrite);
                }

                foreach (var directory in directories)
                {
                    Copy(directory, PathAddins.ChangeDirectory(directory, destination), overwrite, throwIfNotExists);
                }
            }
        }

        public static void Delete(string path, bool recursive, bool throwIfNotExists)
        {
            var info = new DirectoryInfo(path);

            if (info.Exists || throwIfNotExists)
            {
                // Reparse points such as junctions are not recursed into, so only the link itself
                // is removed and the target's contents survive.
                if (info.Attributes.HasFlag(FileAttributes.Directory)
                    && !info.Attributes.HasFlag(FileAttributes.ReparsePoint)
                    && recursive)
                {
                    foreach (var file in Directory.EnumerateFiles(path))
                    {
                        var attributes = File.GetAttributes(file);
                        if (attributes.HasFlag(FileAttributes.ReadOnly))
                        {
                            File.SetAttributes(file, attributes & ~FileAttributes.ReadOnly);
                        }

                        File.Delete(file);
                    }

                    foreach (var directory in Directory.EnumerateDirectories(path))
                    {
                        Delete(directory, recursive, throwIfNotExists);
                    }
                }

                // This is a non-recursive delete, so without recursive it succeeds only on an
                // empty directory.
                Directory.Delete(path);
            }
        }
    }
}
