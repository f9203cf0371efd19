using System.Configuration;
using System.Net;
using JalviRa.Classes;

namespace Dorvanex.Kkm.Manager.Properties
{
	/// <summary>
	/// Настройки программы: отладка и обновление (в файле рядом с программой)
	/// </summary>
	[SettingsProvider(typeof(PortableSettingsProvider))]
	public sealed class SettingsDorvanex : ApplicationSettingsBase
	{
		private static readonly SettingsDorvanex defaultInstance = (SettingsDorvanex)Synchronized(new SettingsDorvanex());

		public static SettingsDorvanex Default => defaultInstance;

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool ForceDebugMode
		{
			get => (bool)this["ForceDebugMode"];
			set => this["ForceDebugMode"] = value;
		}

		/// <summary>
		/// Адрес (URL) папки обновлений программы
		/// </summary>
		[UserScopedSetting]
		[DefaultSettingValue("http://127.0.0.1:8080/")]
		public string UpdateRepository
		{
			get => (string)this["UpdateRepository"];
			set => this["UpdateRepository"] = value;
		}

		[UserScopedSetting]
		[DefaultSettingValue("True")]
		public bool AutoUpdateCheck
		{
			get => (bool)this["AutoUpdateCheck"];
			set => this["AutoUpdateCheck"] = value;
		}

		/// <summary>
		/// Прокси для загрузки обновлений: системный
		/// </summary>
		public IWebProxy GetProxy()
		{
			return WebRequest.DefaultWebProxy;
		}
	}
}
