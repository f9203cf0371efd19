/*
 * Holds the list of update files with a timestamp and an optional discontinuation notice. It is
 * stored gzip-compressed, and the actual format is written and read by UpdateXmlReaderWriter
 * through a GZipStream.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using Dorvanex.ApplicationUpdater.Internal;

namespace Dorvanex.ApplicationUpdater
{
    public sealed class UpdateXml
    {
        public DateTime TimeStamp;
        public List<FileRecord> UpdateFiles;
        public Discontinuation Discontinuation;

        public UpdateXml()
        {
            UpdateFiles = new List<FileRecord>();
        }

        public void WriteToStream(Stream stream)
        {
            // Disposing the gzip stream flushes its compressed data, and leaveOpen true keeps the
            // caller's stream open afterwards.
            using( var gzip = new GZipStream(stream, CompressionMode.Compress, true) )
                UpdateXmlReaderWriter.Write(this, gzip);
        }

        public void WriteToFile(string dir, string fileName)
        {
            // FileMode.Create overwrites any existing file.
            using( var stream = new FileStream(Path.Combine(dir, fileName), FileMode.Create) )
                WriteToStream(stream);
        }

        public static UpdateXml ReadFromStream(Stream stream)
        {
            // The input must be gzip-compressed, or decompression fails.
            using(var gzip = new GZipStream(stream, CompressionMode.Decompress, true))
                return UpdateXmlReaderWriter.Read(gzip);
        }

        public static UpdateXml ReadFromFile(string path)
        {
            using (var fs = File.Open(path, FileMode.Open, FileAccess.Read))
                return ReadFromStream(fs);
        }
    }
}
