/*
 * Compares two update file lists by file name and sorts the records into new, changed, deleted and
 * unchanged sets. Three factories differ only in how a matched pair counts as changed.
 * ForPublishing prefers content hashes, ForUpdating uses MD5 only, and ForFixup rebuilds the old
 * side from the files on disk. Every set is materialized once in the constructor.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dorvanex.ApplicationUpdater.Internal;

namespace Dorvanex.ApplicationUpdater
{
    /// <summary>
    /// Pairs the old and new record that share a FileName.
    /// </summary>
    public sealed class CommonFile
    {
        public readonly FileRecord OldFile;
        public readonly FileRecord NewFile;

        internal CommonFile(FileRecord oldFile, FileRecord newFile)
        {
            OldFile = oldFile;
            NewFile = newFile;
        }
    }

    public sealed class DiffResult
    {
        public readonly IEnumerable<FileRecord> NewFiles;
        public readonly IEnumerable<CommonFile> ChangedFiles;
        public readonly IEnumerable<FileRecord> DeletedFiles;
        public readonly IEnumerable<CommonFile> UnchangedFiles;

        private DiffResult(IEnumerable<FileRecord> newFiles, IEnumerable<CommonFile> changedFiles,
            IEnumerable<FileRecord> deletedFiles, IEnumerable<CommonFile> unchangedFiles)
        {
            // ToArray runs each lazy query once, so later edits to the source lists do not change
            // this result.
            NewFiles = newFiles.ToArray();
            ChangedFiles = changedFiles.ToArray();
            DeletedFiles = deletedFiles.ToArray();
            UnchangedFiles = unchangedFiles.ToArray();
        }

        public bool HasAnyChanges
        {
            get
            {
                // Unchanged files do not count, so a diff whose files all match reports no
                // changes.
                return NewFiles.Any() || ChangedFiles.Any() || DeletedFiles.Any();
            }
        }

        public IEnumerable<FileRecord> FilesToDownload
        {
            // Deleted files are never downloaded. Example: new files of 10 and 20 bytes plus one
            // changed file whose new size is 5 give a total of 35 in TotalSizeToDownload.
            get { return NewFiles.Concat(ChangedFiles.Select(e => e.NewFile)); }
        }

        public long TotalSizeToDownload
        {
            get { return FilesToDownload.Sum(e => e.Size); }
        }

        internal static DiffResult ForPublishing(UpdateXml oldXml, UpdateXml newXml)
        {
            // Materializing the pairs here runs NeedsPublishing once per pair, not once for each
            // of the two Where filters.
            var commonFiles = GetCommonFiles(oldXml, newXml)
                .Select(e => new
                             {
                                File = e,
                                HasChanged = NeedsPublishing(e)
                             })
                .ToArray();
            return new DiffResult(
                GetNewFiles(oldXml, newXml),
                commonFiles.Where(e => e.HasChanged).Select(e => e.File),
                GetDeletedFiles(oldXml, newXml),
                commonFiles.Where(e => !e.HasChanged).Select(e => e.File));
        }

        private static IEnumerable<CommonFile> GetCommonFiles(UpdateXml oldXml, UpdateXml newXml)
        {
            // The join matches on FileName only. A name listed twice on either side yields several
            // pairs.
            return oldXml.UpdateFiles.Join(newXml.UpdateFiles,
                e => e, e => e,
                (o, n) => new CommonFile(o, n),
                new FileNameComparer());
        }

        private static IEnumerable<FileRecord> GetNewFiles(UpdateXml oldXml, UpdateXml newXml)
        {
            // Except also removes duplicate names from its result.
            return newXml.UpdateFiles.Except(oldXml.UpdateFiles, new FileNameComparer());
        }

        private static IEnumerable<FileRecord> GetDeletedFiles(UpdateXml oldXml, UpdateXml newXml)
        {
            return oldXml.UpdateFiles.Except(newXml.UpdateFiles, new FileNameComparer());
        }

        /// <summary>
        /// Example: both hashes null compares Md5. Old hash "A" and new hash "A" count as unchanged
        /// even if the Md5 values differ.
        /// </summary>
        private static bool NeedsPublishing(CommonFile commonFile)
        {
            // If only one of the files has a ContentHash record, consider them different.
            if( (commonFile.OldFile.ContentHash == null) != (commonFile.NewFile.ContentHash == null) )
                return true;

            // If both files have a ContentHash record
            if( commonFile.OldFile.ContentHash != null && commonFile.NewFile.ContentHash != null )
                return commonFile.OldFile.ContentHash != commonFile.NewFile.ContentHash;

            // Otherwise compare raw file content
            return commonFile.OldFile.Md5 != commonFile.NewFile.Md5;
        }

        internal static DiffResult ForUpdating(UpdateXml oldXml, UpdateXml newXml)
        {
            // ContentHash is ignored here; only the raw file checksums decide.
            var commonFiles = GetCommonFiles(oldXml, newXml)
                .Select(e => new
                {
                    File = e,
                    HasChanged = e.OldFile.Md5 != e.NewFile.Md5
                })
                .ToArray();
            return new DiffResult(
                GetNewFiles(oldXml, newXml), 
                commonFiles.Where(e => e.HasChanged).Select(e => e.File),
                GetDeletedFiles(oldXml, newXml),
                commonFiles.Where(e => !e.HasChanged).Select(e => e.File));
        }

        /// <summary>
        /// Fix-up compares the remote records with the files actually on disk, so a missing or
        /// damaged file is downloaded again whatever the local list says.
        /// </summary>
        internal static DiffResult ForFixup(UpdateXml oldXml, UpdateXml newXml, Directories directories)
        {
            // FromFile is given no content type, so the on-disk record gets no content hash and
            // only its Md5 is compared.
            var files = newXml.UpdateFiles
                .Select(e => new { NewFile = e, Path = directories.GetLocalPath(e.FileName) })
                .Select(e => new
                {
                    e.NewFile,
                    OldFile = File.Exists(e.Path) ? FileRecord.FromFile(e.Path, e.NewFile.FileName, null) : null
                })
                .ToArray();
            var commonFiles = files.Where(e => e.OldFile != null).Select(e => new CommonFile(e.OldFile, e.NewFile)).ToArray();
            // Deleted files still come from the two lists, not from what exists on disk.
            return new DiffResult(
                files.Where(e => e.OldFile == null).Select(e => e.NewFile),
                commonFiles.Where(e => e.OldFile.Md5 != e.NewFile.Md5),
                GetDeletedFiles(oldXml, newXml),
                commonFiles.Where(e => e.OldFile.Md5 == e.NewFile.Md5));
        }

        /// <summary>
        /// Names compare with ordinal, case-sensitive equality, so "App.exe" and "app.exe" are
        /// different files.
        /// </summary>
        private sealed class FileNameComparer : IEqualityComparer<FileRecord>
        {
            public bool Equals(FileRecord x, FileRecord y)
            {
                return x.FileName.Equals(y.FileName);
            }

            public int GetHashCode(FileRecord obj)
            {
                return obj.FileName.GetHashCode();
            }
        }
    }
}
