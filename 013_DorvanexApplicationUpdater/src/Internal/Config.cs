/*
 * Reads proxy settings once per process from an optional XML file with an appSettings element and
 * exposes them through the shared Instance. When no file is found, Instance holds no settings, so
 * every proxy field stays null or zero.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Dorvanex.ApplicationUpdater.Internal
{
	internal sealed class Config
	{
		public static readonly Config Instance;

		public readonly string ProxyHost;
		public readonly int ProxyPort;
		public readonly string ProxyLogin;
		public readonly string ProxyPassword;

		static Config()
		{
			var configPath = FindConfig();
			// The static constructor runs once, so a malformed file surfaces as a
			// TypeInitializationException on first use of Config.
			Instance = configPath != null ? new Config(configPath) : new Config();
		}

		/// <summary>
		/// The file beside the assembly takes priority. The fallback is a file of the same name
		/// under LocalApplicationData\Dorvanex\Dorvanex.ApplicationUpdater.
		/// </summary>
		private static string FindConfig()
		{
			// For an assembly at C:\App\Updater.dll this gives C:\App\Updater.dll.config, and
			// configName becomes Updater.dll.config.
			var expectedPath = typeof (Config).Assembly.Location + ".config";
			var configName = Path.GetFileName(expectedPath);
			if (File.Exists(expectedPath)) {
				return expectedPath;
			}
			var userHomePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			var dorvanexHomePath = Path.Combine(userHomePath, "Dorvanex");
			var thisAssemblyHomePath = Path.Combine(dorvanexHomePath, "Dorvanex.ApplicationUpdater");
			var userPath = Path.Combine(thisAssemblyHomePath, configName);
			if (!File.Exists(userPath))
			{
				return null;
			}
			return userPath;
		}

		private Config()
		{
		}

		private Config(string path)
		{
			var document = XDocument.Load(path).Root;
			var settings = document.Element("appSettings").Elements().ToArray();
			// Every child of appSettings needs a key attribute, and each key may appear at most
			// once, because SingleOrDefault throws when two elements match.
			var host = settings.SingleOrDefault(e => e.Attribute("key").Value == "proxy_host");
			if (host != null)
			{
				ProxyHost = host.Attribute("value").Value;
			}
			var port = settings.SingleOrDefault(e => e.Attribute("key").Value == "proxy_port");
			if (port != null)
			{
				// A missing proxy_port leaves ProxyPort at 0. A non-numeric value makes int.Parse
				// throw.
				ProxyPort = int.Parse(port.Attribute("value").Value);
			}
			var login = settings.SingleOrDefault(e => e.Attribute("key").Value == "proxy_login");
			if (login != null)
			{
				ProxyLogin = login.Attribute("value").Value;
			}
			var password = settings.SingleOrDefault(e => e.Attribute("key").Value == "proxy_password");
			if (password != null)
			{
				ProxyPassword = password.Attribute("value").Value;
			}
		}
	}
}
