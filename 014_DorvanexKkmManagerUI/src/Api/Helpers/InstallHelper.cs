/*
 * Finds an installed program's folder by its display name among the HKLM uninstall entries,
 * checking both the native view and the WOW6432Node view.
 */
using Microsoft.Win32;

namespace Dorvanex.Kkm.Manager.Api.Helpers
{
	public static class InstallHelper
	{
		private static readonly string[] UninstallKeys =
		{
			@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall",
			@"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall",
		};

		/// <summary>
		/// Папка установленной программы по ее отображаемому имени (из списка установленных программ) или null
		/// </summary>
		public static string GetInstallPath(string iDisplayName)
		{
			// The native key is searched first and the first match wins. A missing key is skipped.
			// The name must match exactly and case-sensitively. A matching entry without
			// InstallLocation returns null and ends the search.
			foreach (var keyName in UninstallKeys)
			{
				using (var key = Registry.LocalMachine.OpenSubKey(keyName))
				{
					if (key == null) continue;
					foreach (var subKeyName in key.GetSubKeyNames())
					{
						using (var subKey = key.OpenSubKey(subKeyName))
						{
							if (subKey?.GetValue("DisplayName") as string == iDisplayName)
								return subKey.GetValue("InstallLocation") as string;
						}
					}
				}
			}

			return null;
		}
	}
}
