using System.IO;
using System.Linq;

namespace JalviRa.Helpers
{
    public static class PathHelper
    {
        /// <summary>
        /// Создать папку пути (для пути к файлу - папку файла) и вернуть её
        /// </summary>
        public static string ForceCreateDir(this string iPath)
        {
            var dir = Path.GetDirectoryName(iPath);
            if (!string.IsNullOrEmpty(dir))
                Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Имя файла, в котором недопустимые символы заменены на '_'
        /// </summary>
        public static string GetCorrectFilename(string iName)
        {
            return Path.GetInvalidFileNameChars().Aggregate(iName, (name, c) => name.Replace(c, '_'));
        }
    }
}
