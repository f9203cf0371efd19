/*
 * Describes one update file by name, size, MD5 and an optional content hash. FromFile builds such
 * a record from a file on disk.
 */
using System;
using Dorvanex.ApplicationUpdater.Internal;

namespace Dorvanex.ApplicationUpdater
{
    public sealed class FileRecord
    {
        public string Md5;
        // This may be null for files published before we started using content hashing.
        public string ContentHash;
        public long Size;
        public string FileName;

        public static FileRecord FromFile(string path, string fileName, string contentType)
        {
            return new FileRecord
            {
                Md5 = FileHelpers.HashFile(path),
                ContentHash = !String.IsNullOrEmpty(contentType) ? ContentHashing.GetContentHash(path, contentType) : null,
                Size = FileHelpers.GetFileSize(path),
                FileName = fileName
            };
        }
    }
}
