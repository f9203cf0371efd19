using System;
using System.IO;

namespace JalviRa.Helpers
{
    public static class ObjectFileHelper
    {
        /// <summary>
        /// Сохраняет значение в файл: массив байт - как есть, иначе его текст (null - пустой файл).
        /// </summary>
        public static void SaveToFile(this object iValue, string iFilename)
        {
            var bytes = iValue as byte[];
            if (bytes != null)
                File.WriteAllBytes(iFilename, bytes);
            else
                Convert.ToString(iValue).ToFile(iFilename);
        }
    }
}
