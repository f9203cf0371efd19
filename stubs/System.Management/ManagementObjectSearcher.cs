// Stand-in for System.Management (WMI): the Win32_Process query, answered from this machine's processes (/proc).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Management
{
	/// <summary>Runs a "SELECT props FROM Win32_Process" query over the processes in /proc.</summary>
	public class ManagementObjectSearcher : IDisposable
	{
		private readonly string[] _properties;

		public ManagementObjectSearcher(string queryString)
		{
			var match = Regex.Match(queryString, @"^\s*SELECT\s+(.+?)\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
			if (!match.Success || !match.Groups[2].Value.Equals("Win32_Process", StringComparison.OrdinalIgnoreCase))
				throw new NotSupportedException("Заместитель WMI отвечает только на SELECT ... FROM Win32_Process: " + queryString);
			_properties = match.Groups[1].Value.Split(',').Select(p => p.Trim()).ToArray();
		}

		public ManagementObjectCollection Get()
		{
			var processes = new List<ManagementObject>();
			foreach (var dir in Directory.GetDirectories("/proc"))
			{
				uint id;
				if (!uint.TryParse(Path.GetFileName(dir), out id))
					continue;
				var args = ReadCommandLine(dir);
				if (args == null)
					continue; // ended while listed
				var all = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
				{
					["ProcessId"] = id,
					["ExecutablePath"] = ExecutablePath(dir, args),
					["CommandLine"] = args.Length == 0 ? null : string.Join(" ", args.Select(a => a.Contains(" ") ? "\"" + a + "\"" : a))
				};
				processes.Add(new ManagementObject(_properties.ToDictionary(p => p, p => all[p], StringComparer.OrdinalIgnoreCase)));
			}
			return new ManagementObjectCollection(processes);
		}

		private static string[] ReadCommandLine(string dir)
		{
			try
			{
				return File.ReadAllText(Path.Combine(dir, "cmdline")).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
			}
			catch (IOException)
			{
				return null;
			}
		}

		/// <summary>
		/// The program's file as Windows shows it: for a program run by Mono the .exe that Mono runs
		/// (resolved from the process's working folder), else the process's own executable; null when
		/// not readable (another user's process, a kernel thread), as WMI gives.
		/// </summary>
		private static string ExecutablePath(string dir, string[] args)
		{
			var exe = ReadLink(Path.Combine(dir, "exe"));
			if (exe == null || !Path.GetFileName(exe).StartsWith("mono", StringComparison.Ordinal))
				return exe;
			var assembly = args.Skip(1).FirstOrDefault(a => a.EndsWith(".exe", StringComparison.OrdinalIgnoreCase));
			var cwd = ReadLink(Path.Combine(dir, "cwd"));
			return assembly == null || cwd == null ? exe : Path.GetFullPath(Path.Combine(cwd, assembly));
		}

		[DllImport("libc", SetLastError = true)]
		private static extern int readlink(string path, byte[] buffer, int size);

		private static string ReadLink(string path)
		{
			var buffer = new byte[4096];
			var length = readlink(path, buffer, buffer.Length);
			return length < 0 ? null : Encoding.UTF8.GetString(buffer, 0, length);
		}

		public void Dispose()
		{
		}
	}

	/// <summary>The objects a query found.</summary>
	public class ManagementObjectCollection : IEnumerable, IDisposable
	{
		private readonly List<ManagementObject> _objects;

		internal ManagementObjectCollection(List<ManagementObject> objects)
		{
			_objects = objects;
		}

		public IEnumerator GetEnumerator() => _objects.GetEnumerator();

		public void Dispose()
		{
		}
	}

	/// <summary>One process: the queried properties by name.</summary>
	public class ManagementObject
	{
		private readonly Dictionary<string, object> _properties;

		internal ManagementObject(Dictionary<string, object> properties)
		{
			_properties = properties;
		}

		public object this[string propertyName]
		{
			get
			{
				object value;
				if (!_properties.TryGetValue(propertyName, out value))
					throw new ArgumentException("Свойство не запрошено: " + propertyName);
				return value;
			}
		}
	}
}
