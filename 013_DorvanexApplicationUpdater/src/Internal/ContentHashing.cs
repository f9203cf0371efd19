using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// Hashes what a file holds rather than its bytes, so a rebuild that only changes packing
	/// details is not republished. Content type "zip": entry names and entry data, without the
	/// entries' dates and compression.
	/// </summary>
	internal static class ContentHashing
	{
		public static string GetContentHash(string path, string contentType)
		{
			switch (contentType)
			{
				case "zip":
					return GetZipContentHash(path);
			}
			throw new NotSupportedException("Неизвестный тип содержимого: " + contentType + ".");
		}

		private static string GetZipContentHash(string path)
		{
			using (var md5 = MD5.Create())
			using (var archive = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
			{
				foreach (var entry in archive.Entries.OrderBy(e => e.FullName, StringComparer.Ordinal))
				{
					var name = Encoding.UTF8.GetBytes(entry.FullName + "\0");
					md5.TransformBlock(name, 0, name.Length, null, 0);
					using (var stream = entry.Open())
					{
						var buffer = new byte[32768];
						int read;
						while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
							md5.TransformBlock(buffer, 0, read, null, 0);
					}
				}
				md5.TransformFinalBlock(new byte[0], 0, 0);
				return BitConverter.ToString(md5.Hash).Replace("-", "").ToLower();
			}
		}
	}
}
