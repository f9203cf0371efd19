/*
 * Path string helpers that build paths without touching the filesystem.
 */
using System.IO;

namespace Garvanix.Addins
{
    public static class PathAddins
    {
        public static string GoUp(string path, int levels)
        {
            var result = path;
            for (var i = 0; i < levels; i++)
            {
                // The result is not normalized: GoUp("a/b", 2) gives a/b/../.. with platform
                // separators. Levels of zero or less return path unchanged.
                result = Path.Combine(result, "..");
            }

            return result;
        }

        public static string ChangeDirectory(string path, string newDirectory)
        {
            return Path.Combine(newDirectory, Path.GetFileName(path));
        }
    }
}
