/*
 * Finds files with identical content anywhere under a folder tree by grouping them on their MD5
 * hash, and deletes all but the earliest-created file of each group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalviRa.Attributes;

namespace JalviRa.Helpers
{
  public static class DuplicateHelper
  {
    public static IEnumerable<IGrouping<string, string>> GetDuplicateFiles(string iDir)
    {
      var FilesToYandex = System.IO.Directory.EnumerateFiles(iDir, "*", System.IO.SearchOption.AllDirectories);
      
      // Every file is read in full to hash it; only hashes shared by two or more files are kept.
      var duplicatehashlist = FilesToYandex
                    .GroupBy(x => HashHelper.GetFileMD5(x))
                    .Where(g => g.Count() > 1);

      return duplicatehashlist;
    }

    public static void RemoveDuplicates(string iDir)
    {
      var duplicates = GetDuplicateFiles(iDir);

      List<string> filesToDelete = new List<string>();

      // OrderBy is stable, so on equal creation times the file enumerated first survives; deletion
      // waits until every group is ranked.
      foreach (var duplicate in duplicates)
      {
        // берем только дубликаты, у кот. дата создания больше минимальная 
        var FilestoDelete = duplicate.OrderBy(f => System.IO.File.GetCreationTime(f)).Skip(1);
        filesToDelete.AddRange(FilestoDelete);
      }

      filesToDelete.ForEach(System.IO.File.Delete);
    }
  }
}
