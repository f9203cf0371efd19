using System;
using System.IO;
using System.Security.Cryptography;
using JalviRa.Helpers;

namespace Dorvanex.ApplicationUpdater.Internal
{
	/// <summary>
	/// File and stream checksums in one format: MD5 as 32 lowercase hex characters.
	/// </summary>
	internal static class FileHelpers
	{
		public static string HashFile(string path)
		{
			return HashHelper.GetFileMD5(path);
		}

		public static long GetFileSize(string path)
		{
			return new FileInfo(path).Length;
		}

		/// <summary>
		/// Reads the stream from its current position to the end.
		/// </summary>
		public static string HashStream(this Stream stream)
		{
			using (var md5 = MD5.Create())
			{
				return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLower();
			}
		}
	}
}
