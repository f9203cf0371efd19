using System;
using System.IO;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using Garvanix.Extensions;

namespace JalviRa.Helpers
{
  public static class FileHelper
  {
    /// <summary>
    /// Размер файла в человекопонятном виде
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/a/281679
    /// </remarks>
    public static string PrettyPrintSize(this long size)
    {
      String[] end = { "б", "Кб", "Мб", "Гб" };
      // Size 0 is special-cased because Log(0) is negative infinity. The unit index is capped at 3
      // (Гб). Example: 1536 gives counter 1, divider 1024.
      int counter = size == 0 ? 0 : Math.Min((int)Math.Log(size, 1024), end.Length - 1);
      long divider = (long)Math.Pow(1024, counter);

      // Whole units plus the remainder as a fraction: 1536 gives 1 + 512/1024 = 1.50 Кб. The
      // decimal separator follows the current culture.
      return String.Format("{0:#0.00} {1}", (size / divider) + ((size % divider) / ((double)divider)), end[counter]);
    }

    /// <summary>
    /// Проверка на доступность файла (файл иногда на считывающих устройствах бывает залочен и в текущий момент недоступен)
    /// </summary>
    /// http://stackoverflow.com/a/11060811
    /// <param name="iFilename">Полное имя файла</param>
    /// <returns>Занят ли этот файл сейчас другим процессом</returns>
    public static bool IsFileLocked(String iFilename)
    {
      try
      {
        // A missing file is reported as not locked.
        if (!File.Exists(iFilename))
          return false;
        // FileMode.Open asks for read-write access with no sharing. Any open handle, a read-only
        // file or denied access makes this throw, and that counts as locked.
        using (FileStream fs = new FileStream(iFilename, FileMode.Open)) { }

        return false;
      }
      catch (Exception)
      {
        return true;
      }
    }

    /// <summary>
    /// Очистка содержимого дериктории (рекурсивное удаление всех файлов и папок внутри)
    /// </summary>
    /// <param name="iDirName">Полный путь директории</param>
    public static void EraseDirectory(String iDirName)
    {
      // Only the contents are removed; the directory itself remains. Files go first, then each
      // subdirectory recursively.
      DirectoryInfo di = new DirectoryInfo(iDirName);

      foreach (FileInfo file in di.GetFiles())
        file.Delete();
      foreach (DirectoryInfo subDirectory in di.GetDirectories())
        subDirectory.Delete(true);
    }

    
    /// <summary>
    /// Открыть файл в программе по умолчанию для этого типа файла
    /// </summary>
    /// <param name="iPath">Путь</param>
    public static void OpenFileInDefaultViewer(this String iPath)
    {
      // On .NET Framework, Process.Start with a path goes through the shell, so the file's
      // associated program opens it.
      Process.Start(iPath);
    }

    /// <summary>
    /// Перейти в проводнике к дериктории
    /// </summary>
    /// <param name="iPath">Путь к папке</param>
    public static void ShowDir(string iPath)
    {
      if (!Directory.Exists(iPath))
        throw new FileNotFoundException("Не удалось перейти к папке, тк она отсутствует на диске", iPath);
      
      // With /select, Explorer opens the parent folder and highlights this folder in it.
      Process.Start("explorer.exe", "/select, \"" + iPath + "\"");

    }

    /// <summary>
    /// Перейти в проводнике к файлу
    /// </summary>
    /// <param name="iPath">Полный путь файла</param>
    public static void ShowFileInExplorer(string iPath)
    {
      if (!File.Exists(iPath))
        throw new FileNotFoundException("Не удалось перейти к файлу, тк он отсутствует на диске", iPath);

      //http://stackoverflow.com/a/8359389
      Process.Start("explorer.exe", "/select, \"" + iPath + "\"");
    }



    /// <summary>
    /// Добавить компоненту к полному имени файла
    /// </summary>
    /// <remarks>
    /// http://stackoverflow.com/a/2281707
    /// </remarks>
    /// <param name="iFilename"></param>
    /// <param name="iPart"></param>
    /// <param name="iAddSeparator"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    public static String AddOptionalComponentToFileName(String iFilename, String iPart, Boolean iAddSeparator = true)
    {
      // Inserts the part before the extension: "C:\a\b.txt" with "1" gives "C:\a\b_1.txt". An
      // empty part returns the name unchanged.
      if (StringHelper.IsNullOrWhitespace(iFilename))
        throw new ArgumentException("Не удалось добавить компоненту к имени файла, тк передан пустой исходный путь к файлу");

      if (iPart.IsEmpty())
        return iFilename;

      string leftpart = Path.GetDirectoryName(iFilename);
      string fileonlyname = Path.GetFileNameWithoutExtension(iFilename);
      string ext = Path.GetExtension(iFilename);
      String separator = (iAddSeparator) ? "_" + iPart : iPart;
      // For a bare file name, the directory part is empty and Combine returns just the new name.
      string result = Path.Combine(leftpart, fileonlyname + separator + ext);
      return result;
    }

    /// <summary>
    /// Получить не занятый файл (если не занят, то возвращает исходный, иначе вычисляет следующий вариант)
    /// </summary>
    /// <param name="iFullFileName"></param>
    /// <param name="iBraceMode">false - использовать обычнные цифры</param>
    /// <returns></returns>
    public static String GetNonExistFileName(String iFullFileName, Boolean iBraceMode = false)
    {
      String path = iFullFileName;
      Boolean bFileExists = File.Exists(path);
      Int32 counter = 1;
      // The component is always added to the original name, so suffixes do not pile up: "a.txt"
      // becomes "a_1.txt", then "a_2.txt". Brace mode gives "a_(1).txt".
      while (bFileExists)
      {
        path = AddOptionalComponentToFileName(iFullFileName, iBraceMode ? String.Format("({0})", counter) : counter.ToString());
        bFileExists = File.Exists(path);
        counter++;
      }
      return path;
    }

    /// <summary>
    /// Получить не занетый файл с добавлением суффикса
    /// </summary>
    /// <param name="iFullFileName"></param>
    /// <param name="iSizeSuffix"></param>
    /// <returns></returns>
    public static String GetNonExistFileNameWithSuffix(String iFullFileName, String iSizeSuffix)
    {
      // The counter goes before the suffix: "a.jpg" with "small" gives "a_small.jpg", then
      // "a_1_small.jpg".
      if (iSizeSuffix.IsNullOrEmpty())
        return GetNonExistFileName(iFullFileName, false);
      String path = iFullFileName;
      String makedname = AddOptionalComponentToFileName(path, iSizeSuffix);
      Boolean bFileExists = File.Exists(makedname);
      Int32 counter = 1;

      while (bFileExists)
      {
        path = AddOptionalComponentToFileName(iFullFileName, counter.ToString());
        makedname = AddOptionalComponentToFileName(path, iSizeSuffix);
        bFileExists = File.Exists(makedname);
        counter++;
      }

      return makedname;
    }

    /// <summary>
    /// Получить хеш содержимого файла
    /// </summary>
    /// http://stackoverflow.com/a/4888070
    /// http://stackoverflow.com/a/16172211
    /// <param name="iFilePath"></param>
    /// <returns></returns>
    public static string GetFileHash(string iFilePath)
    {
      // Reads through a 1,200,000-byte buffer. The result is 64 uppercase hex characters with no
      // separators.
      using (BufferedStream bs = new BufferedStream(File.OpenRead(iFilePath), 1200000))
      {
        SHA256Managed sha = new SHA256Managed();
        byte[] checksum = sha.ComputeHash(bs);
        return BitConverter.ToString(checksum).Replace("-", String.Empty);
      }
    }

    /// <summary>
    /// Получить размер файла в Mb
    /// </summary>
    /// http://stackoverflow.com/a/3342560
    /// <param name="iFilename">полный путь к файлу</param>
    /// <returns>Результат не округляется</returns>
    /// <exception cref="ArgumentNullException"></exception>
    /// <exception cref="ArgumentException"></exception>
    public static decimal GetFileSizeInMb(String iFilename)
    {
      // A blank name throws ArgumentNullException, and a missing file throws ArgumentException.
      if (StringHelper.IsNullOrWhitespace(iFilename))
        throw new ArgumentNullException("iFilename");
      if (!File.Exists(iFilename))
        throw new ArgumentException(String.Format("Файл '{0}' отсутствует на диске", iFilename));

      FileInfo fi = new FileInfo(iFilename);
      // Bytes divided by 1,048,576 and not rounded: 1,572,864 bytes gives 1.5.
      return (decimal)(fi.Length / 1024.0 / 1024.0);

    }

    /// <summary>
    /// Получить размер списка файлов в Mb
    /// </summary>
    /// http://habr.com/ru/post/4182/
    /// <param name="iFileNames"></param>
    /// <returns></returns>
    /// <exception cref="ArgumentException"></exception>
    public static decimal GetFileListSize(params String[] iFileNames)
    {
      // An empty list gives 0. Any missing file throws and stops the sum.
      return iFileNames.Sum(file => GetFileSizeInMb(file));
    }

  }
}
