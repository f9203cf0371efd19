using System.Configuration;
using System.Net;

namespace Dorvanex.Kkm.Manager.Properties
{
	/// <summary>
	/// Настройки программы: отладка и обновление
	/// </summary>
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
		[DefaultSettingValue("")]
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
